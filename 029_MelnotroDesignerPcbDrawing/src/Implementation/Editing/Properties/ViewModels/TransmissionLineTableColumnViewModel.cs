/*
 * Lets the user edit one column of a transmission line table: its caption, visibility, alignment
 * and width. Reads come straight from the TransmissionLineColumn. Every edit is sent to the
 * commands service as an ObjectPropertyChangeCommand against the table's document and is not
 * assigned to the column here. After sending it, the setter raises PropertyChanged so bindings
 * read the column again. Width is shown in the current measurement system, and any non-positive
 * value is shown as the text "Auto".
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using ICommand = System.Windows.Input.ICommand;
using Melnotro.Controls.Wpf;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    public class TransmissionLineTableColumnViewModel : INotifyPropertyChanged
    {
        private const string Auto = "Auto";

        private readonly IMeasurementUnitConversionsProvider unitsConversionsProvider;
        private readonly ICommandsService commandsService;
        private readonly TransmissionLineTableViewModel viewModel;

        public TransmissionLineTableColumnViewModel(IMeasurementUnitConversionsProvider unitsConversionsProvider, TransmissionLineColumn column,
            TransmissionLineTableViewModel viewModel, ICommandsService commandsService)
        {
            this.unitsConversionsProvider = unitsConversionsProvider;
            this.viewModel = viewModel;
            this.commandsService = commandsService;
            Column = column;
        }
        public TransmissionLineColumn Column { get; }

        public bool ShowAlignLeft => Align == HorizontalAlignment.Left;

        public bool ShowAlignCenter => Align == HorizontalAlignment.Center;

        public bool ShowAlignRight => Align == HorizontalAlignment.Right;

        /// <summary>
        /// The property name is passed as a string: the Name setter sends "Caption", and the others
        /// send "Visible", "Align" and "Width". What the getters show afterwards depends on the
        /// command having changed Column.
        /// </summary>
        private void SetColumnProperty(string name, object value)
        {
            commandsService.Execute(new ObjectPropertyChangeCommand
            {
                Document = viewModel.Model.Document,
                Object = Column,
                PropertyName = name,
                Value = value
            });
        }

        public string Name
        {
            get { return Column.Caption; }
            set
            {
                SetColumnProperty("Caption", value);
                // The notification is raised after every set, even when the caption did not
                // change.
                OnPropertyChanged(nameof(Name));
            }
        }

        /// <summary>
        /// Whether to show column in the table
        /// </summary>
        public bool Visible
        {
            get { return Column.Visible; }

            set
            {
                SetColumnProperty("Visible", value);
                OnPropertyChanged(nameof(Visible));
            }
        }

        public HorizontalAlignment Align => Column.Align;

        private ICommand changeAlignCommand;

        /// <summary>
        /// The command is created on first use and the same instance is returned afterwards.
        /// </summary>
        public ICommand ChangeAlignCommand => changeAlignCommand ?? (changeAlignCommand =
                                              new RelayCommand<object>(obj => { ChangeAlign(); }));

        private void ChangeAlign()
        {
            // Align is recomputed from Column after the command runs. ShowAlignLeft,
            // ShowAlignCenter and ShowAlignRight all derive from Align, so each needs its own
            // notification.
            var newAlign = Align.Next();
            SetColumnProperty("Align",newAlign);
            OnPropertyChanged(nameof(Align));
            OnPropertyChanged(nameof(ShowAlignLeft));
            OnPropertyChanged(nameof(ShowAlignRight));
            OnPropertyChanged(nameof(ShowAlignCenter));
        }

        public string Width
        {
            get
            {
                // Only a width that is not zero or negative is formatted. For example, 2.5 is
                // converted with ToLengthString in the current system, while 0 or -1 reads "Auto".
                if (!(Column.Width <= 0))
                {
                    return unitsConversionsProvider.ToLengthString(Column.Width,
                        unitsConversionsProvider.CurrentMeasurementSystem);
                }

                return Auto;
            }

            set
            {
                // A null value or "auto" in any letter case leaves the width at 0, which reads
                // back as "Auto".
                double widthValue = 0;
                if (value != null && !Auto.Equals(value, StringComparison.OrdinalIgnoreCase))
                {
                    // Whatever TryParseLength writes to widthValue is stored, and its bool result
                    // is not checked.
                    unitsConversionsProvider.TryParseLength(value, unitsConversionsProvider.CurrentMeasurementSystem, out widthValue);
                }

                SetColumnProperty("Width",widthValue);
                OnPropertyChanged(nameof(Width));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Two column view models are equal when their columns have the same Type, regardless of
        /// caption or width.
        /// </summary>
        public override bool Equals(object obj)
        {
            var typed = obj as TransmissionLineTableColumnViewModel;

            if (typed == null)
            {
                return false;
            }

            return Column.Type == typed.Column.Type;
        }

        public override int GetHashCode()
        {
            return Column.GetHashCode();
        }
    }
}
