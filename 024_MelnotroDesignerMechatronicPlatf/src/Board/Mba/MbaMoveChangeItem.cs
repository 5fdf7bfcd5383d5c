/*
 * Plays a move animation for one part by asking an MbaMoveController for an interpolated
 * BodyTransformation and writing it to the assembly document as a preview transform. Create builds
 * the controller and immediately calls Update(0.0), so the part is shown and placed at its start
 * pose before the caller's first update. Dispose either removes the preview model or hides the
 * part, after which Update reports completion without touching the document.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Board;
using Melnotro.Designer.Mechatronic.Core;
using Melnotro.Designer.Mechatronic.Platform.Mba;
using EDP;

namespace Melnotro.Designer.Mechatronic.Platform.Board.Mba
{
    internal class MbaMoveChangeItem : IChangeIndicationItem
    {
        IErrorHandlingService errorHandlingService;

        MbaMoveController moveController;

        int partId;
        IMBA_ServerDocument assemblyDocument;

        /// <summary>
        /// When true, Dispose removes the preview model; otherwise the part is only hidden.
        /// </summary>
        bool removeModelOnFinish;

        /// <summary>
        /// Returns null for a null document or negative partId, so no controller is built and no
        /// preview change is made.
        /// </summary>
        public static MbaMoveChangeItem Create(int partId, IMBA_ServerDocument assemblyDoc, IErrorHandlingService errorHandlingService, bool removeModelOnFinish, BodyTransformation currentTransform, BodyTransformation newTransform)
        {
            if (assemblyDoc == null || partId < 0)
                return null;

            MbaMoveChangeItem result = new MbaMoveChangeItem()
            {
                partId = partId,
                assemblyDocument = assemblyDoc,
                errorHandlingService = errorHandlingService,
                removeModelOnFinish = removeModelOnFinish,
                moveController = new MbaMoveController(currentTransform, newTransform)
            };

            result.Update(0.0);

            return result;
        }

        private MbaMoveChangeItem() { }

        bool disposed = false;
        public void Dispose()
        {
            // Repeat calls return here, so the part is removed or hidden at most once.
            if (disposed)
                return;

            if (assemblyDocument != null)
            {
                if(!assemblyDocument.GetBeingClosed())
                {
                    if (removeModelOnFinish)
                    {
                        if (!assemblyDocument.RemoveModel_ForPreview(partId))
                        {
                            errorHandlingService.Logger.Warn("Cannot remove the preview model");
                        }
                    }
                    else
                    {
                        assemblyDocument.SetPartVisible(partId, false);
                    }
                }
            }
            
            assemblyDocument = null;

            disposed = true;
        }

        public bool Update(double animationParameter)
        {
            if (assemblyDocument == null)
                return true;

            if (assemblyDocument.GetBeingClosed())
            {
                assemblyDocument = null;
                return true;
            }

            // A parameter at or below zero, including the initial call from Create, shows the
            // part; later calls leave visibility unchanged.
            if (animationParameter <= 0.0)
                assemblyDocument.SetPartVisible(partId, true);

            bool finished;

            BodyTransformation placement = moveController.GetPlacement(animationParameter, out finished);

            // Rotation, translation and scale are turned into a transformation matrix and
            // converted to the Mba matrix type. The document must also implement
            // IMBA2_SDK_Document, or the cast in the next statement throws InvalidCastException.
            var mbaPlacement = MultiboardDesignService.ConvertDoubleMatrixToMbaMat4(MathUtilities.GetTransformationMatrix(placement.RotationX, placement.RotationY, placement.RotationZ,
                                                                                                                                   placement.TranslationX, placement.TranslationY, placement.TranslationZ,
                                                                                                                                   placement.ScaleX, placement.ScaleY, placement.ScaleZ));
            ((EDP.IMBA2_SDK_Document)assemblyDocument).SetPartTransform_ForPreview(partId, mbaPlacement);
            // The completion flag comes straight from the controller, so the item finishes when
            // the move does.
            return finished;
        }


    }
}
