/*
 * Wraps a FolderData record as a browser list item, forwarding its name, author, dates and
 * description. It builds name and date sort keys from the browser's current sort direction, so
 * folders group at one end of the list and the back folder sits past them.
 */
using System;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic.Plugin.Common.UI.ViewModels
{
    public class FolderViewModel : ItemViewModel
    {
        /// <summary>
        /// Prefixes placed in front of names in NameForSort; which one is used depends on the
        /// current sort direction.
        /// </summary>
        private const string HiCharacterValue = "㌳";
        private const string LowCharacterValue = "\x19";
        private const string LowestCharacterValue = "\x19";

        public FolderViewModel(FolderData folder, ProjectsBrowserViewModel projectsBrowserViewModel)
        {
            FolderData = folder;
            ProjectsBrowserViewModel = projectsBrowserViewModel;
        }

        public FolderData FolderData { get; private set; }

        public ProjectsBrowserViewModel ProjectsBrowserViewModel { get; private set; }

        public override string Name => FolderData.HRID;

        public override string Author => FolderData.CreatedByName;

        public override DateTime Created => FolderData.CreatedAt;

        public override string NameForSort
        {
            get
            {
                if (FolderData.BackFolder)
                {
                    // The back folder gets a doubled high prefix when ascending. When descending
                    // it gets the lowest prefix plus a space, which is shorter than any other
                    // folder key with that prefix and so sorts past them.
                    return ProjectsBrowserViewModel.SortAscending ? $"{HiCharacterValue}{HiCharacterValue}" : $"{LowestCharacterValue} ";
                }

                if (!ProjectsBrowserViewModel.SortAscending)
                    return $"{LowestCharacterValue} {Name}";
                else
                    return $"{HiCharacterValue} {Name}";
            }
        }

        public override DateTime CreatedForSort
        {
            get
            {
                if (FolderData.BackFolder)
                {
                    if (!ProjectsBrowserViewModel.SortAscending)
                        return DateTime.MinValue;
                    else
                        return DateTime.MaxValue;
                }

                // Shifting by a century moves folder dates beyond ordinary dates in the sort
                // direction; a folder created in year N sorts as year N+100 when ascending.
                if (!ProjectsBrowserViewModel.SortAscending)
                    return Created.AddYears(-100);
                else
                    return Created.AddYears(100);
            }
        }

        public override DateTime LastModified => FolderData.LastModifiedAt;

        public override string Description => FolderData.Description;

        public override bool IsProject => false;

        public override bool IsFolder => true;

        public override bool IsProjectPreview => false;

        /// <summary>
        /// These project-state flags are fixed at false, since a folder has none of these states.
        /// </summary>
        public bool HasRevision => false;

        public bool NoEcadDesignError => false;

        public bool FailedToObtainDesignError => false;

        public bool CannotAccessProjectError => false;

        public bool HasChildProjects => false;

        public bool Loading => false;

        public bool HasVariants => false;

        public override int SortingPriority => FolderData.BackFolder ? -1 : 0;

        public override bool HasDate => !FolderData.BackFolder;
    }

}
