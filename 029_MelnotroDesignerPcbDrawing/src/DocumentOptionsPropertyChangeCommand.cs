/*
 * Changes one public property of the document's options object, chosen by name through reflection,
 * and restores the property's previous value on undo.
 */
using System.Reflection;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing;

internal class DocumentOptionsPropertyChangeCommand : CommandBase
{
    private PropertyInfo propertyInfo;
    private object oldValue;

    public DocumentOptionsPropertyChangeCommand(DrawingDocument document, string propertyName, object value) : base(document)
    {
        // The options object is taken once at construction; replacing document.DocumentOptions
        // later doesn't redirect the command.
        this.Options = document.DocumentOptions;
        this.PropertyName = propertyName;
        this.Value = value;
    }

    public DrawingDocumentOptions Options { get; set; }

    public string PropertyName { get; set; }

    public object Value { get; set; }


    private PropertyInfo PropertyInfo
    {
        get
        {
            // The lookup is cached after first access. PropertyName must name a public instance
            // property of the options type; otherwise PropertyInfo is null and any get or set
            // throws NullReferenceException.
            if (this.propertyInfo != null) return this.propertyInfo;
            var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty | BindingFlags.SetProperty;
            this.propertyInfo = this.Options.GetType().GetProperty(this.PropertyName, flags);
            return this.propertyInfo;
        }
    }


    private object GetProperty()
    {
        return this.PropertyInfo.GetValue(this.Options, null);
    }


    private void SetProperty(object value)
    {
        this.PropertyInfo.SetValue(this.Options, value, null);
    }

    public override void Execute()
    {
        // The old value is read on every Execute, so after a redo, Rollback restores the value
        // that was present at that time.
        this.oldValue = this.GetProperty();
        this.SetProperty(this.Value);
    }

    public override void Rollback()
    {
        this.SetProperty(this.oldValue);
    }
}
