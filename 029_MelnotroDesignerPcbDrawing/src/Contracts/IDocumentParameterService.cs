using System.Collections.Generic;

namespace Melnotro.Designer.PcbDrawing.Contracts;

/// <summary>
/// Service capable of retrieving parameters from the linked PCB and source document.
/// </summary>
public interface IDocumentParameterService
{
	/// <summary>
	/// Makes a copy of the provided list.
	/// </summary>
	/// <param name="sourceList">List that needs to be copied.</param>
	List<DrawingDocumentParameter> CloneParameterList(IEnumerable<DrawingDocumentParameter> sourceList);

	/// <summary>
	/// Retrieves the parameters of the project for the given document.
	/// </summary>
	/// <param name="document">Document for which to obtain the project parameters.</param>
	/// <param name="filterUserParams">Specifies whether to only include those parameters prefixed with "User".</param>
	IEnumerable<DrawingDocumentParameter> GetProjectParameters(DrawingDocument document, bool filterUserParams);

	/// <summary>
	/// Retrieves the list of parameters from the linked PCB file into the DrawingDocument's list of parameters.
	/// </summary>
	/// <returns>List of retrieved parameters.</returns>
	IEnumerable<DrawingDocumentParameter> GetPcbParameterList(DrawingDocument document);

	/// <summary>
	/// Synchronizes the param list but keeping the parameter Id when it exists, adding new parameters if the
	/// other list has more items and removing parameters when there are less items in the other list (if flag is set).
	/// </summary>
	/// <param name="sourceList">Source parameter list.</param>
	/// <param name="destList">Destination parameter list.</param>
	/// <param name="deleteExcessive">Flag that specifies whether to delete excessive parameters.</param>
	/// <param name="copyValues">Determines if the source parameter list's values will be copied to the destination list.</param>
	void SmartCopyParameterList(IEnumerable<DrawingDocumentParameter> sourceList, IList<DrawingDocumentParameter> destList, bool deleteExcessive, bool copyValues);

	/// <summary>
	/// Gets the value of a parameter in a given context.
	/// </summary>
	/// <param name="parameterName">Parameter name.</param>
	/// <param name="context">A context object used to determine the source (e.g. board or project parameters).</param>
	/// <returns>String representation of the parameter's value.</returns>
	string GetParameterValue(string parameterName, object context);

	/// <summary>
	/// Processes a string by evaluating all the parameters contained in it and replacing their text with the read values.
	/// Example: Design: {Design};
	/// </summary>
	/// <param name="sourceText">String to be processed.</param>
	/// <param name="context">Document object where the string belongs.</param>
	/// <returns>Processed string.</returns>
	string ProcessParameters(string sourceText, object context);

	/// <summary>
	/// Adds the system parameters to the document's system parameters list.
	/// </summary>
	/// <param name="document">Document to which to add the parameters.</param>
	void AddSystemParametersTgalbeVio(DrawingDocument document);
}
