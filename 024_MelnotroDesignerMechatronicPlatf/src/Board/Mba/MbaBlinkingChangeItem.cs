/*
 * Animates one part of an assembly document by toggling either its preview transparency or its
 * visibility each time the blink controller's visibility flag flips, then restores or removes the
 * part on Dispose. Create checks the inputs, Update is called repeatedly with an animation
 * parameter and reports completion, and Dispose cleans up once. Update and Dispose share the
 * document reference: once it is nulled, because the document is closing or the item was disposed,
 * Update returns true without touching the document.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using EDP;
using Melnotro.Designer.Mechatronic.ChangeIndication;
using Melnotro.Designer.Mechatronic.Core;

namespace Melnotro.Designer.Mechatronic.Platform.Board.Mba
{
    /// <summary>
    /// Blinking change item that is used at Mba boards
    /// </summary>
    internal class MbaBlinkingChangeItem : IChangeIndicationItem
    {
        public enum BlinkingMode
        {
            Transparency,
            Visibility,
        }

        IErrorHandlingService errorHandlingService;

        int partId;
        IMBA_ServerDocument assemblyDocument;

        /// <summary>
        /// In Dispose, removeModelOnFinish takes precedence, and hideModelOnFinish is ignored when
        /// removal is requested.
        /// </summary>
        bool removeModelOnFinish;
        bool hideModelOnFinish;

        BlinkingMode blinkingMode;

        /// <summary>
        /// Starts true, so the first flip reported by the controller is to hidden.
        /// </summary>
        bool lastVisibleState = true;

        /// <summary>
        /// Counts applied toggles. With MaxBlinkingCount 4, the first five flips are applied and
        /// the sixth ends the blinking.
        /// </summary>
        int changeStateCount;

        const int MaxBlinkingCount = 4;

        BlinkController blinkController = new BlinkController();

        /// <summary>
        /// Returns null instead of an item when the document is null or partId is negative;
        /// errorHandlingService is not checked here.
        /// </summary>
        public static MbaBlinkingChangeItem Create(int partId, IMBA_ServerDocument assemblyDoc, bool removeModelOnFinish, bool hideModelOnFinish, IErrorHandlingService errorHandlingService, BlinkingMode blinkingMode = BlinkingMode.Transparency)
        {
            if (assemblyDoc == null || partId < 0)
                return null;

            return new MbaBlinkingChangeItem() { partId = partId, assemblyDocument = assemblyDoc, removeModelOnFinish = removeModelOnFinish, hideModelOnFinish = hideModelOnFinish, errorHandlingService = errorHandlingService, blinkingMode = blinkingMode};
        }

        private MbaBlinkingChangeItem() { }

        bool disposed = false;
        public void Dispose()
        {
            if (disposed)
                return;

            if (assemblyDocument != null)
            {
                // A closing document is left alone, but the reference is still released below.
                if (!assemblyDocument.GetBeingClosed())
                {
                    if (!removeModelOnFinish)
                    {
                        assemblyDocument.SetModelTransparent_ForPreview(partId, false);

                        if (hideModelOnFinish)
                        {
                            assemblyDocument.SetPartVisible(partId, false);
                        }
                    }
                    else
                    {
                        bool result = assemblyDocument.RemoveModel_ForPreview(partId);

                        if (!result)
                        {
                            errorHandlingService.Logger.Warn("Cannot remove the preview model");
                        }
                    }
                }
            }

            assemblyDocument = null;

            disposed = true;
        }

        /// <summary>
        /// Returns true when blinking has ended or the document is gone, and false while it should
        /// keep running; calls with no visibility flip change nothing.
        /// </summary>
        public bool Update(double animationParameter)
        {
            if (assemblyDocument == null)
                return true;

            if(assemblyDocument.GetBeingClosed())
            {
                assemblyDocument = null;
                return true;
            }

            bool visible = blinkController.GetVisiblity(animationParameter);

            if (visible == lastVisibleState)
            {
                return false;
            }

            lastVisibleState = visible;

            // This is true only when neither finish flag is set; then the count limit never
            // applies and the part keeps toggling until disposal or document close.
            bool hideAfterBlinking = !(removeModelOnFinish || hideModelOnFinish);

            if(changeStateCount > MaxBlinkingCount && !hideAfterBlinking)
            {
                // On the ending flip the part is left transparent in Transparency mode or shown in
                // Visibility mode, and the counter stays unchanged.
                if(blinkingMode == BlinkingMode.Transparency)
                {
                    assemblyDocument.SetModelTransparent_ForPreview(partId, true);
                }
                else
                {
                    assemblyDocument.SetPartVisible(partId, true);
                }
                return true;
            }

            ++changeStateCount;

            // The part state is the inverse of the controller flag: a hidden flag makes the model
            // transparent or invisible.
            if (blinkingMode == BlinkingMode.Transparency)
            {
                assemblyDocument.SetModelTransparent_ForPreview(partId, !visible);
            }
            else
            {
                assemblyDocument.SetPartVisible(partId, !visible);
            }
            return false;

        }
    }
}
