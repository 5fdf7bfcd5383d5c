/*
 * Base for the view models: raises PropertyChanged with a given property name, doing nothing when
 * no handler is subscribed.
 */
using System.ComponentModel;

namespace Melnotro.CommentsPanel.CircuitMaker.ViewModel {
    class ViewModelBase : INotifyPropertyChanged {
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string propertyName) {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
