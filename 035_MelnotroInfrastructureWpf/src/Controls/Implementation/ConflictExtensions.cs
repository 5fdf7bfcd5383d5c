using System.Linq;
using Melnotro.Infrastructure.Data.Conflicts;

namespace Melnotro.Infrastructure.Wpf.Controls.Implementation
{
    public static class ConflictExtensions
    {
        /// <summary>
        /// The option the conflict proposes: with automatic, the one whose Id is the conflict's
        /// DefaultAutomaticResolveOptionId; otherwise (or when that finds none) the first option
        /// marked IsDefault. Null when there is no such option.
        /// </summary>
        public static IConflictResolveOption GetDefaultResolveOption(this IConflict conflict, bool automatic)
        {
            IConflictResolveOption option = null;
            if (automatic)
                option = conflict.ResolveOptions.FirstOrDefault(x => Equals(x.Id, conflict.DefaultAutomaticResolveOptionId));
            return option ?? conflict.ResolveOptions.FirstOrDefault(x => x.IsDefault);
        }

        /// <summary>
        /// The option that cancels the operation, or null when the conflict offers none.
        /// </summary>
        public static IConflictResolveOption GetCancelResolveOption(this IConflict conflict)
        {
            return conflict.ResolveOptions.OfType<ICancelResolveOption>().FirstOrDefault();
        }
    }
}
