/*
 * Gathers the order preferences a user edits for a PCB. These are the quantity, material, surface
 * finish, soldermask and silkscreen colors, IPC class, lead-free and ITAR flags, and flux type.
 * Each of the four Available collections is get-only and is filled by callers with options. The
 * matching single property holds the current choice, and nothing here checks that the choice
 * belongs to its list. RaiseFocusPcbQuantity signals subscribers of FocusPcbQuantity that the
 * quantity field should take focus.
 */
namespace Melnotro.ActiveManufacturing.ViewModels
{
    using System;
    using System.Collections.ObjectModel;

    public class PreferencesViewModel : ViewModelBase
    {
        /// <summary>
        /// No range check is made, so zero or negative quantities are stored as given.
        /// </summary>
        private int pcbQuantity;
        private MaterialViewModel material;
        private SurfaceFinishViewModel surfaceFinish;
        private SoldermaskColorViewModel soldermaskColor;
        private SilkscreenColorViewModel silkscreenColor;
        private IpcClass ipcClass;
        private bool isLeadFree;
        private bool isItar;
        private FluxType fluxType;

        public ObservableCollection<MaterialViewModel> AvailableMaterials { get; } =
            new ObservableCollection<MaterialViewModel>();

        public ObservableCollection<SurfaceFinishViewModel> AvailableSurfaceFinishes { get; } =
            new ObservableCollection<SurfaceFinishViewModel>();

        public ObservableCollection<SoldermaskColorViewModel> AvailableSoldermaskColors { get; } =
            new ObservableCollection<SoldermaskColorViewModel>();

        public ObservableCollection<SilkscreenColorViewModel> AvailableSilkscreenColors { get; } =
            new ObservableCollection<SilkscreenColorViewModel>();

        public int PcbQuantity
        {
            get => this.pcbQuantity;
            set => this.Set(ref this.pcbQuantity, value);
        }

        /// <summary>
        /// May hold null or an item that is not in AvailableMaterials; the other option properties
        /// follow the same rule.
        /// </summary>
        public MaterialViewModel Material
        {
            get => this.material;
            set => this.Set(ref this.material, value);
        }

        public SurfaceFinishViewModel SurfaceFinish
        {
            get => this.surfaceFinish;
            set => this.Set(ref this.surfaceFinish, value);
        }

        public SoldermaskColorViewModel SoldermaskColor
        {
            get => this.soldermaskColor;
            set => this.Set(ref this.soldermaskColor, value);
        }

        public SilkscreenColorViewModel SilkscreenColor
        {
            get => this.silkscreenColor;
            set => this.Set(ref this.silkscreenColor, value);
        }

        public IpcClass IpcClass
        {
            get => this.ipcClass;
            set => this.Set(ref this.ipcClass, value);
        }

        public bool IsLeadFree
        {
            get => this.isLeadFree;
            set => this.Set(ref this.isLeadFree, value);
        }

        public bool IsItar
        {
            get => this.isItar;
            set => this.Set(ref this.isItar, value);
        }
        
        public FluxType FluxType 
        { 
            get => this.fluxType; 
            set => this.Set(ref this.fluxType, value); 
        }

        /// <summary>
        /// Raised only through RaiseFocusPcbQuantity and carries no data.
        /// </summary>
        public event EventHandler FocusPcbQuantity;

        public void RaiseFocusPcbQuantity()
        {
            // When there are no subscribers, the null-conditional call does nothing.
            this.FocusPcbQuantity?.Invoke(this, EventArgs.Empty);
        }
    }
}
