// Plain stand-in for the DevExpress editor registration and painting (DevExpress.XtraEditors.Registrator,
// ViewInfo, Drawing), which no registry serves. An editor registered by name gets the registered settings
// (repository item) type, and paints its content through the registered view info and painter; the stock
// painters draw nothing. Only the members the parts call.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors.Registrator
{
    /// <summary>Names the static method that registers the editor of a repository item.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class UserRepositoryItemAttribute : Attribute
    {
        public UserRepositoryItemAttribute(string registerMethodName)
        {
            RegisterMethodName = registerMethodName;
        }

        public string RegisterMethodName { get; }
    }

    public class EditorClassInfo
    {
        public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType, BaseEditPainter painter, bool designTimeVisible, Image image)
        {
            Name = name;
            EditorType = editorType;
            PropertiesType = propertiesType;
            ViewInfoType = viewInfoType;
            Painter = painter;
        }

        public string Name { get; }
        public Type EditorType { get; }
        public Type PropertiesType { get; }
        public Type ViewInfoType { get; }
        public BaseEditPainter Painter { get; }
    }

    public class EditorClassInfoCollection : List<EditorClassInfo>
    {
        /// <summary>The last registration of the name; null when it has none.</summary>
        public EditorClassInfo this[string name] => this.LastOrDefault(info => info.Name == name);
    }

    public class EditorRegistrationInfo
    {
        public static EditorRegistrationInfo Default { get; } = new EditorRegistrationInfo();

        public EditorClassInfoCollection Editors { get; } = new EditorClassInfoCollection();
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    /// <summary>What an editor shows where: its owner and the rectangle of its content.</summary>
    public class BaseEditViewInfo
    {
        public BaseEditViewInfo(RepositoryItem item)
        {
            Item = item;
        }

        public RepositoryItem Item { get; }

        public BaseEdit OwnerControl => Item.OwnerEdit;

        public Rectangle ContentRect { get; set; }
    }

    public class ButtonEditViewInfo : BaseEditViewInfo
    {
        public ButtonEditViewInfo(RepositoryItem item)
            : base(item)
        {
        }
    }

    public class ColorEditViewInfo : ButtonEditViewInfo
    {
        public ColorEditViewInfo(RepositoryItem item)
            : base(item)
        {
        }
    }
}

namespace DevExpress.XtraEditors.Drawing
{
    public class ControlGraphicsInfoArgs
    {
        public ControlGraphicsInfoArgs(BaseEditViewInfo viewInfo, Graphics graphics)
        {
            ViewInfo = viewInfo;
            Graphics = graphics;
        }

        public BaseEditViewInfo ViewInfo { get; }
        public Graphics Graphics { get; }
    }

    public class BaseEditPainter
    {
        public void Draw(ControlGraphicsInfoArgs info)
        {
            DrawContent(info);
        }

        protected virtual void DrawContent(ControlGraphicsInfoArgs info)
        {
        }
    }

    /// <summary>Draws a button editor's content as its text (which derived painters replace).</summary>
    public class ButtonEditPainter : BaseEditPainter
    {
        protected override void DrawContent(ControlGraphicsInfoArgs info)
        {
            DrawText(info);
        }

        protected virtual void DrawText(ControlGraphicsInfoArgs info)
        {
        }
    }

    public class ColorEditPainter : ButtonEditPainter
    {
    }
}
