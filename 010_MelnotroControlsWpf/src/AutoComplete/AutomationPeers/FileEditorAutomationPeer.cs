/*
 * Exposes a FileEditor to UI Automation as an Edit control, and the peer itself implements the
 * Value pattern. Reads of the value and of the read-only state go straight to the owning editor.
 * SetValue writes text into the editor's document and then submits it. The accessible name comes
 * from AutomationProperties and falls back to the labeling element. Two internal helpers convert
 * between peers, providers and the elements that own them.
 */
using System.Windows;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Controls.Primitives;

namespace Melnotro.Controls.Wpf.AutoComplete.AutomationPeers
{
    /// <summary>
    /// Automation peer for the FileEditor. It exposes the Value pattern through this peer
    /// so screen readers and UI tests can read and set the editor's text.
    /// </summary>
    public class FileEditorAutomationPeer 
        : FrameworkElementAutomationPeer , IValueProvider
    {
        public FileEditorAutomationPeer(FrameworkElement owner)
            : base(owner)
        {

        }
        protected override string GetClassNameCore()
        {
            return "FileEditor";
        }

        protected override AutomationControlType GetAutomationControlTypeCore()
        {
            return AutomationControlType.Edit;
        }

        /// <summary>
        /// An explicit AutomationProperties.Name wins. Only when it is null or empty is the name
        /// taken from the labeling element's peer, and with no label the result is an empty string
        /// rather than null.
        /// </summary>
        protected override string GetNameCore()
        {
            var result = AutomationProperties.GetName(Owner);

            if (string.IsNullOrEmpty(result))
            {
                var labeled = GetLabeledByCore();

                if (labeled != null)
                {
                    result = labeled.GetName();
                }
            }
            return (result == null) ? string.Empty : result;
        }

        /// <summary>
        /// Lets code in the same assembly reach the protected base ProviderFromPeer.
        /// </summary>
        internal IRawElementProviderSimple ProviderFromPeer(AutomationPeer peer)
        {

            return base.ProviderFromPeer(peer);
        }

        /// <summary>
        /// Value is answered by this peer. SynchronizedInput is passed to the base
        /// class, and every other pattern gets null.
        /// </summary>
        public override object GetPattern(PatternInterface patternInterface)
        {
            object result = null;
            if (patternInterface == PatternInterface.Value)
            {

                result = this;
            }
            if (patternInterface == PatternInterface.SynchronizedInput)
            {
                result = base.GetPattern(patternInterface);
            }
            return result;
        }

        /// <summary>
        /// Both the read-only flag and the text are read from the owner. The owner must be a
        /// FileEditor, or the cast throws InvalidCastException.
        /// </summary>
        bool IValueProvider.IsReadOnly
        {
            get
            {
                return ((FileEditor)Owner).IsReadOnly;
            }
        }

        string IValueProvider.Value
        {
            get
            {
                return ((FileEditor)Owner).TextValue;
            }
        }

        /// <summary>
        /// Rejects the write with ElementNotEnabledException when the peer is disabled or the
        /// editor is read-only, so an automation client sees the same exception in both cases.
        /// Otherwise the text is first pushed into the document and then committed through
        /// OnSubmit, as if a user had finished editing.
        /// </summary>
        public void SetValue(string value)
        {
            if (!IsEnabled())
            {
                throw new ElementNotEnabledException();
            }
            var fileEditor = (FileEditor)Owner;
            if (fileEditor.IsReadOnly)
            {
                throw new ElementNotEnabledException();
            }
            fileEditor.UpdateDocumentFromText(value);
            fileEditor.OnSubmit();
        }

        /// <summary>
        /// Maps a provider back to the UIElement or ContentElement that owns its peer. Any other
        /// peer type, or no peer at all, gives null.
        /// </summary>
        internal DependencyObject ElementFromProvider(IRawElementProviderSimple provider)
        {
            DependencyObject owner = null;
            AutomationPeer peer = PeerFromProvider(provider);
            
            if (peer is UIElementAutomationPeer)
            {
                owner = ((UIElementAutomationPeer)peer).Owner;
            }
            else if (peer is ContentElementAutomationPeer)
            {
                owner = ((ContentElementAutomationPeer)peer).Owner;
            }
            return owner;
        }
    }
}
