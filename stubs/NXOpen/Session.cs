// Plain stand-in for the NX program's .NET API: the session (NXOpen.Session) with its part collection, undo marks,
// update manager and environment, and the UI entry points (NXOpen.UI, NXMessageBox, NXOpenUI.NXInputBox).
// A session lives in memory: parts are created or "opened" from file names and kept in a list; message boxes are
// written to the session's message log instead of being shown.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace NXOpen
{
    public class Session
    {
        public enum UndoMarkId { }

        public enum MarkVisibility { Visible, Invisible, AnyVisibility }

        public enum LibraryUnloadOption { Explicitly, Immediately, AtTermination }

        private static Session theSession;
        private int lastUndoMark;
        private readonly Dictionary<string, string> environment = new Dictionary<string, string>();

        protected Session()
        {
            Parts = new PartCollection(this);
        }

        /// <summary>The one session of the running program.</summary>
        public static Session GetSession() => theSession ?? (theSession = new Session());

        /// <summary>Stand-in only: starts a new, empty session (a fresh program start).</summary>
        public static Session Reset()
        {
            theSession = new Session();
            UF.UFSession.Reset();
            return theSession;
        }

        public PartCollection Parts { get; }

        public UpdateManager UpdateManager { get; } = new UpdateManager();

        public DisplayManager DisplayManager { get; } = new DisplayManager();

        public Preferences.SessionPreferences Preferences { get; } = new Preferences.SessionPreferences();

        public AttributeManager AttributeManager { get; } = new AttributeManager();

        public DexManager DexManager { get; } = new DexManager();

        public PDM.PdmSession PdmSession { get; } = new PDM.PdmSession();

        public MathUtils MathUtils { get; } = new MathUtils();

        public Sketch ActiveSketch { get; internal set; }

        public ListingWindow ListingWindow { get; } = new ListingWindow();

        public List<string> TaskEnvironments { get; } = new List<string>();

        /// <summary>Stand-in only: sets what GetEnvironmentVariableValue answers (the program's environment).</summary>
        public void SetEnvironmentVariableValue(string name, string value) => environment[name] = value;

        /// <summary>
        /// Values given through SetEnvironmentVariableValue are looked up before the process
        /// environment.
        /// </summary>
        public string GetEnvironmentVariableValue(string name)
        {
            if (environment.TryGetValue(name, out var value))
            {
                return value;
            }
            return Environment.GetEnvironmentVariable(name) ?? string.Empty;
        }

        /// <summary>
        /// The visibility and name are ignored here; each mark is just the next number from 1.
        /// </summary>
        public UndoMarkId SetUndoMark(MarkVisibility visibility, string name) => (UndoMarkId)(++lastUndoMark);

        /// <summary>
        /// The last number set is returned, whatever its visibility and even after DeleteUndoMark.
        /// </summary>
        public UndoMarkId NewestVisibleUndoMark => (UndoMarkId)lastUndoMark;

        /// <summary>
        /// The body is empty in this stub, so the mark stays in place, whereas NX deletes the undo
        /// mark.
        /// </summary>
        public void DeleteUndoMark(UndoMarkId mark, string name) { }

        /// <summary>
        /// Nothing is rolled back in this stub, unlike NX, which undoes the changes made since the
        /// mark.
        /// </summary>
        public void UndoToMark(UndoMarkId mark, string name) { }

        public void BeginTaskEnvironment() => TaskEnvironments.Add("task");

        public void EndTaskEnvironment()
        {
            if (TaskEnvironments.Count > 0)
            {
                TaskEnvironments.RemoveAt(TaskEnvironments.Count - 1);
            }
        }

        public string DefaultFolder { get; private set; }

        public void SetDefaultFolder(string folder) => DefaultFolder = folder;

        public PDM.PartOperationCreateBuilder CreateFolder(string name) => throw new NXException("Teamcenter is not connected in this session");
    }

    public class ListingWindow
    {
        public List<string> Lines { get; } = new List<string>();

        public bool IsOpen { get; private set; }

        public void Open() => IsOpen = true;

        public void WriteLine(string line) => Lines.Add(line);

        public void Close() => IsOpen = false;
    }

    /// <summary>Objects marked for deletion are taken out of their parts on DoUpdate.</summary>
    public class UpdateManager
    {
        private readonly List<TaggedObject> deleteList = new List<TaggedObject>();

        public int AddToDeleteList(TaggedObject obj)
        {
            if (obj != null && !deleteList.Contains(obj))
            {
                deleteList.Add(obj);
            }
            return 0;
        }

        public int AddToDeleteList(TaggedObject[] objects)
        {
            foreach (var obj in objects)
            {
                AddToDeleteList(obj);
            }
            return 0;
        }

        public ErrorList AddObjectsToDeleteList(TaggedObject[] objects)
        {
            AddToDeleteList(objects);
            return new ErrorList();
        }

        public void ClearDeleteList() => deleteList.Clear();

        /// <summary>
        /// The body is empty in this stub.
        /// </summary>
        public void ClearErrorList() { }

        public int DoUpdate(Session.UndoMarkId mark)
        {
            foreach (var obj in deleteList.ToArray())
            {
                var nxObject = obj as NXObject;
                // A deleted feature takes the features built on it (a hole package its holes) with it.
                foreach (var child in (nxObject as Features.Feature)?.GetChildren() ?? new Features.Feature[0])
                {
                    child.OwningPart.Remove(child);
                    TaggedObject.Forget(child);
                }
                nxObject?.OwningPart?.Remove(nxObject);
                TaggedObject.Forget(obj);
            }
            var count = deleteList.Count;
            deleteList.Clear();
            return count;
        }
    }

    public class ErrorList
    {
        /// <summary>
        /// The length is fixed at 0 in this stub, so no update errors are ever reported.
        /// </summary>
        public int Length => 0;

        public void Dispose() { }
    }

    public class DisplayManager
    {
        public void BlankObjects(DisplayableObject[] objects)
        {
            foreach (var o in objects)
            {
                o.Blank();
            }
        }

        public void UnblankObjects(DisplayableObject[] objects)
        {
            foreach (var o in objects)
            {
                o.Unblank();
            }
        }

        public DisplayModification NewDisplayModification() => new DisplayModification();
    }

    /// <summary>Display changes collected and applied to objects.</summary>
    public class DisplayModification : IDisposable
    {
        public bool ApplyToAllFaces { get; set; }

        public bool ApplyToOwningParts { get; set; }

        public int NewColor { get; set; } = -1;

        public int NewTranslucency { get; set; } = -1;

        public int NewLayer { get; set; } = -1;

        public void Apply(DisplayableObject[] objects)
        {
            foreach (var o in objects)
            {
                if (NewColor >= 0)
                {
                    o.Color = NewColor;
                }
                if (NewLayer >= 0)
                {
                    o.Layer = NewLayer;
                }
                if (NewTranslucency >= 0 && o is Body body)
                {
                    body.Translucency = NewTranslucency;
                }
            }
        }

        public void Dispose() { }
    }

    public class MathUtils
    {
        public Matrix3x3 Multiply(Matrix3x3 a, Matrix3x3 b) => Matrix3x3.Multiply(a, b);

        /// <summary>The point given in the matrix's axes, in absolute coordinates.</summary>
        public Point3d Multiply(Matrix3x3 matrix, Point3d point) => matrix.Apply(point);
    }

    public class AttributeManager
    {
        public AttributePropertiesBuilder CreateAttributePropertiesBuilder(BasePart part, NXObject[] objects, AttributePropertiesBuilder.OperationType type)
            => new AttributePropertiesBuilder(objects);
    }

    /// <summary>Sets attributes on several objects at once on Commit.</summary>
    public class AttributePropertiesBuilder : Builder
    {
        public enum OperationType { None, Create }

        public enum DataTypeOptions { Boolean, Integer, Number, String, Date, Reference }

        private NXObject[] objects;

        internal AttributePropertiesBuilder(NXObject[] objects)
        {
            this.objects = objects ?? new NXObject[0];
        }

        public string Title { get; set; }

        public DataTypeOptions DataType { get; set; } = DataTypeOptions.String;

        public string StringValue { get; set; }

        public int IntegerValue { get; set; }

        public double NumberValue { get; set; }

        public bool IsArray { get; set; }

        public string Category { get; set; }

        public enum BooleanValueOptions { False, True }

        public BooleanValueOptions BooleanValue { get; set; }

        public DateBuilder DateValue { get; } = new DateBuilder();

        public void SetAttributeObjects(NXObject[] newObjects)
        {
            objects = newObjects ?? new NXObject[0];
        }

        public bool CreateOrModifyAttribute() => CreateAttribute();

        public bool CreateAttribute()
        {
            foreach (var o in objects)
            {
                switch (DataType)
                {
                    case DataTypeOptions.Integer: o.SetAttribute(Title, IntegerValue); break;
                    case DataTypeOptions.Number: o.SetAttribute(Title, NumberValue); break;
                    case DataTypeOptions.Date: o.SetUserAttribute(new NXObject.AttributeInformation { Title = Title, Category = Category, Type = NXObject.AttributeType.Time, TimeValue = DateValue.DateItem.ToDateTime().ToString("s") }, Update.Option.Now); continue;
                    case DataTypeOptions.Boolean: o.SetUserAttribute(new NXObject.AttributeInformation { Title = Title, Category = Category, Type = NXObject.AttributeType.Boolean, BooleanValue = BooleanValue == BooleanValueOptions.True }, Update.Option.Now); continue;
                    default: o.SetUserAttribute(new NXObject.AttributeInformation { Title = Title, Category = Category, Type = NXObject.AttributeType.String, StringValue = StringValue }, Update.Option.Now); continue;
                }
            }
            return true;
        }

        public override NXObject Commit()
        {
            if (!string.IsNullOrEmpty(Title))
            {
                CreateAttribute();
            }
            return null;
        }
    }

    public class DateBuilder
    {
        public DateItemBuilder DateItem { get; } = new DateItemBuilder();
    }

    public class DateItemBuilder
    {
        public enum MonthOfYear { Jan, Feb, Mar, Apr, May, Jun, Jul, Aug, Sep, Oct, Nov, Dec }

        public enum DayOfMonth { Day01, Day02, Day03, Day04, Day05, Day06, Day07, Day08, Day09, Day10, Day11, Day12, Day13, Day14, Day15, Day16, Day17, Day18, Day19, Day20, Day21, Day22, Day23, Day24, Day25, Day26, Day27, Day28, Day29, Day30, Day31 }

        public string Year { get; set; } = DateTime.Now.Year.ToString();

        public MonthOfYear Month { get; set; }

        public DayOfMonth Day { get; set; }

        public string Time { get; set; } = "00:00:00";

        internal DateTime ToDateTime() => DateTime.Parse($"{Year}-{(int)Month + 1:00}-{(int)Day + 1:00}T{Time}", System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>Base of the builders: Commit makes the object, Destroy lets the builder go.</summary>
    public abstract class Builder : TaggedObject, IDisposable
    {
        public abstract NXObject Commit();

        public virtual NXObject GetCommittedObject() => null;

        public NXObject[] GetCommittedObjects()
        {
            var committed = GetCommittedObject();
            return committed == null ? new NXObject[0] : new[] { committed };
        }

        /// <summary>
        /// This stub always answers true, whereas NX checks the builder's inputs.
        /// </summary>
        public bool Validate() => true;

        public void ShowResults() { }

        public void Destroy() => TaggedObject.Forget(this);

        public void Dispose() { }
    }

    public class UI
    {
        private static UI theUI;

        public static UI GetUI() => theUI ?? (theUI = new UI());

        public SelectionManager SelectionManager { get; } = new SelectionManager();

        public NXMessageBox NXMessageBox { get; } = new NXMessageBox();
    }

    /// <summary>What the user has selected in the graphics window (the stand-in's list, filled by Select).</summary>
    public class SelectionManager
    {
        private readonly List<TaggedObject> selected = new List<TaggedObject>();

        public void Select(params TaggedObject[] objects) => selected.AddRange(objects);

        public void ClearGlobalSelectionList() => selected.Clear();

        public int GetNumSelectedObjects() => selected.Count;

        public TaggedObject GetSelectedTaggedObject(int index) => selected[index];
    }

    /// <summary>Message box; in the stand-in each message is kept in Messages (the program would show it).</summary>
    public class NXMessageBox
    {
        public enum DialogType { Error, Warning, Information, Question }

        public List<string> Messages { get; } = new List<string>();

        public int Show(string title, DialogType type, string message)
        {
            Messages.Add(type + ": " + title + ": " + message);
            // The answer is fixed at 1 for every dialog type, where NX returns the button the user
            // pressed.
            return 1;
        }

        public int Show(string title, DialogType type, string[] messages) => Show(title, type, string.Join(Environment.NewLine, messages));
    }
}

namespace NXOpenUI
{
    /// <summary>Text input box; the stand-in answers what was queued with Answers, else the default text.</summary>
    public static class NXInputBox
    {
        public static Queue<string> Answers { get; } = new Queue<string>();

        public static string GetInputString(string prompt, string caption, string initialText) => Answers.Count > 0 ? Answers.Dequeue() : initialText;

        public static string GetInputString(string prompt) => GetInputString(prompt, string.Empty, string.Empty);
    }
}
