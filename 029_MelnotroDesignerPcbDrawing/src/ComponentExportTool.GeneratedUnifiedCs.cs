using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using Melnotro.Controls.Wpf;
using Melnotro.Designer.PcbDrawing.Contracts;
using Microsoft.Win32;

namespace Melnotro.Designer.PcbDrawing
{
 /// <summary>
 /// Provides the implementation of the IDrawingDocumentUiService
 /// </summary>
 [Export(typeof(IDrawingDocumentUiService))]
 public class DrawingDocumentUiService : IDrawingDocumentUiService
 {
  /// <summary>
  /// Keyed by DrawingDocument with default equality unless that type overrides it, at most one UI
  /// per document.
  /// </summary>
  private Dictionary<DrawingDocument, IDrawingDocumentUI> uiRegistry = new Dictionary<DrawingDocument, IDrawingDocumentUI>();

  /// <summary>
  /// Saves the UI association for a given drawing document.
  /// </summary>
  /// <param name="document">The document that requires a UI.</param>
  /// <param name="ui">The UI for the given document.</param>
  public void RegisterDrawingDocumentUi(DrawingDocument document, IDrawingDocumentUI ui)
  {
   uiRegistry[document] = ui;

   // Listen to any display settings changed events...
   // only once as the system events are static....
   if (uiRegistry.Count == 1)
   {
    // SystemEvents is static, so the handlers are attached only when the first document arrives.
    // Re-registering an existing document overwrites the entry and leaves Count unchanged, so no
    // duplicate subscription is added.
    SystemEvents.DisplaySettingsChanging += DisplaySettingsChanging;
    SystemEvents.DisplaySettingsChanged  += DisplaySettingsChanged;
   }
  }

  /// <summary>
  /// Removed the Ui association for the given document.
  /// </summary>
  /// <param name="document">The documewnt to remove the UI association for.</param>
  public void UnregisterDrawingDocumentUi(DrawingDocument document)
  {
   // Unregistering a document that was never registered does nothing and never detaches the
   // handlers.
   if (uiRegistry.ContainsKey(document))
   {
    uiRegistry.Remove(document);

    // Stop listening to any display settings changed events...
    // only once as the system events are static....
    if (uiRegistry.Count == 0)
    {
     // Detaches only when the last entry is removed, matching the single subscription made in
     // RegisterDrawingDocumentUi. If the handlers stayed attached, the static event would keep
     // this service alive.
     SystemEvents.DisplaySettingsChanging -= DisplaySettingsChanging;
     SystemEvents.DisplaySettingsChanged  -= DisplaySettingsChanged;
    }
   }
  }

  /// <summary>
  /// Sends DXP notifications to all open views.
  /// </summary>
  /// <param name="notification">The notification to send.</param>
  public void PropagateDxpNotification(DXP.INotification notification)
  {
   // Send to all of the existing UIs...
   foreach (IDrawingDocumentUI drawingDocumentUi in uiRegistry.Values)
    drawingDocumentUi.DxpNotificationReceived(notification);
  }

  /// <summary>
  /// Returns the UI registered to a given document.
  /// </summary>
  /// <param name="document">The document to retrieve the UI for.</param>
  /// <returns>The UI object for the given document.</returns>
  public IDrawingDocumentUI GetDocumentUi(DrawingDocument document)
  {
   if (uiRegistry.TryGetValue(document, out IDrawingDocumentUI ui))
    return ui;
   return null;
  }

  /// <summary>
  /// Returns the UI object for a given document by comparing the filename of an open document.
  /// </summary>
  /// <param name="fileName">File name to compare against open documents and open views.</param>
  /// <returns>UI object that has a document with the same filename as passed in</returns>
  public IDrawingDocumentUI FindDocumentUiByFileName(string fileName)
  {
   foreach (IDrawingDocumentUI drawingDocumentUi in uiRegistry.Values)
   {
    // This is an ordinal-insensitive culture comparison that is case-sensitive, so paths that
    // differ only in letter case do not match. A null on either side matches only another null.
    // When several views share a file name, the first one in enumeration order wins.
    if (string.Compare(drawingDocumentUi.Document.FileName, fileName) == 0)
     return drawingDocumentUi;
   }

   return null;
  }

  /// <summary>
  /// Handles the rename of any drawing source the the drawing model relies on.
  /// This allows a model to be moved
  /// </summary>
  /// <param name="oldName">original name of the document</param>
  /// <param name="newName">new name of the document</param>
  public void DocumentRenamed(string oldName, string newName)
  {
   foreach (DrawingDocument key in uiRegistry.Keys)
   {
    // Only the first document whose source matches is updated. Any other documents that reference
    // the same old source keep the old name.
    if (key.SourceDocumentName == oldName)
    {
     // Mutates the key's SourceDocumentName while it sits in the dictionary; lookups stay valid
     // only if DrawingDocument's hash and equality do not depend on that property. Returning right
     // away also ends the enumeration before anything else could touch the collection.
     key.SourceDocumentName = newName;

     // cant see the point of renaming the same reference twice....
     return;
    }
   }
  }

  #region Event handler code for DisplaySettingsChanging and DisplaySettingsChanged
  /// <summary>
  /// Handles the DisplaySettingsChanging event.
  /// This event handler deals with display changes that are sent by the operating system.
  /// Do not use this method to reset the graphics mode yourself. Resetting the graphics mode
  /// while the graphics device is in transition causes an exception to be thrown.
  /// </summary>
  /// <param name="sender">The object that sent the event.</param>
  /// <param name="e">Additional event information.</param>
  private void DisplaySettingsChanging(object sender, EventArgs e)
  {
   // For every document open notify the UI's about the display change
   foreach (IDrawingDocumentUI drawingDocumentUi in uiRegistry.Values)
    drawingDocumentUi.HandleDisplaySettingsChanging();
  }

  /// <summary>
  /// Handles the DisplaySettingsChanged event.
  /// This event handler deals with display changes that are sent by the operating system.
  /// Do not use this method to reset the graphics mode yourself. Resetting the graphics mode
  /// while the graphics device is in transition causes an exception to be thrown.
  /// </summary>
  /// <param name="sender">The object that sent the event.</param>
  /// <param name="e">Additional event information.</param>
  private void DisplaySettingsChanged(object sender, EventArgs e)
  {
   // For every document open notify the UI's about the display change
   foreach (IDrawingDocumentUI drawingDocumentUi in uiRegistry.Values)
    drawingDocumentUi.HandleDisplaySettingsChanged();
  }
  #endregion
 }

 /// <summary>
 /// Descriptor for a template that is shown in the New From Template Dialog
 /// </summary>
 public class TemplateDescriptor : ITemplateLocationContainer
 {
  public TemplateDescriptor(string displayName, string fileName, string groupName, TemplateLocation templateLocation)
  {
   FileName = fileName;
   DisplayName = displayName;
   GroupName = groupName;
   Location = templateLocation;
  }

  public string DisplayName { get; }

  public string FileName { get; }

  public string GroupName { get; }

  #region LifeCycleStateGuid

  /// <summary>
  /// The only mutable member, and it is not part of equality.
  /// </summary>
  public string LifeCycleStateGuid { get; set; }

  #endregion

  public TemplateLocation Location { get; }

  public override bool Equals(object obj)
  {
   // Two descriptors are equal when their file names are equal, using an ordinal, case-sensitive
   // comparison; DisplayName, GroupName and Location are ignored. Null is never equal to a
   // descriptor.
   if (!(obj is TemplateDescriptor descriptor))
    return false;

   return string.Equals(descriptor.FileName, FileName);
  }

  /// <summary>
  /// Hashes the same field that Equals compares, so equal descriptors share a hash. A null FileName
  /// hashes to 0.
  /// </summary>
  public override int GetHashCode() => FileName?.GetHashCode() ?? 0;

  /// <summary>
  /// The list and combo controls show the display name through this override.
  /// </summary>
  public override string ToString() => DisplayName;
 }

 /// <summary>
 /// Group names that are shown in the Group combo of the New Document From Template dialog.
 /// </summary>
 internal sealed class FileGroupNames
 {
  /// <summary>
  /// File group for Draftsman Sheet Template documents.
  /// </summary>
  public const string DraftsmanSheetTemplates = "Draftsman Templates";

  /// <summary>
  /// File group for Schematic Sheet Template documents.
  /// </summary>
  public const string SchematicSheetTemplates = "SCH Templates";
 }
}
