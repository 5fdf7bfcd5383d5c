using System;

namespace Melnotro.Designer.Mechatronic.UI2.ViewModels
{
    /// <summary>
    /// A yes/no question shown in QuestionWindow: the answer is kept in YesSelected and handed to YesAction.
    /// </summary>
    public class QuestionVM : ViewModelBase
    {
        public string Question { get; set; }

        public string Caption { get; set; }

        public bool YesSelected { get; set; }

        public Action<bool> YesAction { get; set; }
    }
}
