/*
 * Backs a picker for manufacturer, culture and currency. Initialize reads the manufacturer list
 * and the current manufacturer id inside one read-only data scope. It then fills the three
 * collections and takes the initial selections from the application's current culture and
 * currency. IsBusy stays true for the whole load and is reset in finally, even when loading
 * throws. The selected values are only stored here; this class writes none of them back to the
 * application.
 */
namespace Melnotro.ActiveManufacturing.ViewModels
{
    using Melnotro.ActiveManufacturing.Contracts;
    using Melnotro.ActiveManufacturing.Contracts.Dto;
    using Melnotro.Infrastructure.Extensions;
    using Melnotro.Infrastructure.Globalization;
    using Melnotro.Infrastructure.Threading;

    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Threading.Tasks;

    public class ManufacturerSelectorViewModel : ViewModelBase
    {
        private readonly IAmfApplication app;
        private Guid? selectedManufacturerId;
        private CultureInfo selectedCulture;
        private Currency selectedCurrency;
        private bool isBusy;

        public ManufacturerSelectorViewModel(IAmfApplication app)
        {
            this.app = app;
        }

        public ObservableCollection<AmfManufacturerInfoDto> Manufacturers { get; } =
            new ObservableCollection<AmfManufacturerInfoDto>();

        public ObservableCollection<CultureInfo> Cultures { get; } = new ObservableCollection<CultureInfo>();

        public ObservableCollection<Currency> Currencies { get; } = new ObservableCollection<Currency>();

        /// <summary>
        /// May be called more than once, because each collection is rebuilt from scratch rather
        /// than appended to.
        /// </summary>
        public async Task Initialize()
        {
            this.IsBusy = true;

            try
            {
                List<AmfManufacturerInfoDto> manufacturers;
                Guid? manufacturerId;

                // The manufacturer list is copied into a new List inside the scope, so the data is
                // still usable after the scope is disposed.
                using (var scope = await DataManager.ReadOnlyAccess(this.app.ManufacturersListManager,
                    this.app.ManufacturerDataManager))
                {
                    manufacturers = new List<AmfManufacturerInfoDto>(scope.Data1);
                    manufacturerId = scope.Data2.ManufacturerId;
                }

                // Manufacturers is get-only, so it is updated in place and the same collection
                // instance is kept.
                this.Manufacturers.SynchronizeWith(manufacturers);
                this.SelectedManufacturerId = manufacturerId;

                // Cleared first so that a repeated Initialize does not add the cultures twice; the
                // currencies below follow the same rule.
                this.Cultures.Clear();
                this.Cultures.Add(CultureInfo.GetCultureInfo("en-US"));
                this.Cultures.Add(CultureInfo.GetCultureInfo("ru-RU"));
                this.Cultures.Add(CultureInfo.GetCultureInfo("zh-CN"));
                // If the application's culture is not one of the three listed, the selection still
                // holds it even though it is absent from Cultures.
                this.SelectedCulture = this.app.Culture;

                this.Currencies.Clear();
                this.Currencies.Add(Currency.RUB);
                this.Currencies.Add(Currency.USD);
                this.Currencies.Add(Currency.CNY);
                // The same holds for currency: a value outside RUB, USD and CNY is still stored as
                // the selection.
                this.SelectedCurrency = this.app.Currency;
            }
            finally
            {
                this.IsBusy = false;
            }
        }

        public Guid? SelectedManufacturerId
        {
            get => this.selectedManufacturerId;
            set => this.Set(ref this.selectedManufacturerId, value);
        }

        public CultureInfo SelectedCulture
        {
            get => this.selectedCulture;
            set => this.Set(ref this.selectedCulture, value);
        }

        public Currency SelectedCurrency
        {
            get => this.selectedCurrency;
            set => this.Set(ref this.selectedCurrency, value);
        }

        public bool IsBusy
        {
            get => this.isBusy;
            set => this.Set(ref this.isBusy, value);
        }
    }
}
