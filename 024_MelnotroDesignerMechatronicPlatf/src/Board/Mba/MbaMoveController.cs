/*
 * Blends two BodyTransformation values component by component for the move animation. Each
 * translation, rotation and scale value becomes start*(1-t) + finish*t, and the results are packed
 * into a new BodyTransformation.
 */
using Melnotro.Designer.Mechatronic.ChangeIndication;
using Melnotro.Designer.Mechatronic.Contracts.Design.Board;

namespace Melnotro.Designer.Mechatronic.Platform.Board.Mba
{
    public class MbaMoveController : IndicationController<BodyTransformation>
    {
        public MbaMoveController(BodyTransformation start, BodyTransformation finish) : base(start, finish) { }

        protected override BodyTransformation Interpolate(double t)
        {
            // T is the start weight. For example, with start TranslationX 10, finish 30 and t
            // 0.25, the result is 10*0.75 + 30*0.25 = 15; t 0 yields the start and t 1 the finish.
            double T = 1 - t;

            double translationX = this.Start.TranslationX * T + this.Finish.TranslationX * t;
            double translationY = this.Start.TranslationY * T + this.Finish.TranslationY * t;
            double translationZ = this.Start.TranslationZ * T + this.Finish.TranslationZ * t;

            // Rotations are blended as plain numbers with no wrap-around, so going from 350 to 10
            // passes through 180.
            double rotationX = this.Start.RotationX * T + this.Finish.RotationX * t;
            double rotationY = this.Start.RotationY * T + this.Finish.RotationY * t;
            double rotationZ = this.Start.RotationZ * T + this.Finish.RotationZ * t;

            double scaleX = this.Start.ScaleX * T + this.Finish.ScaleX * t;
            double scaleY = this.Start.ScaleY * T + this.Finish.ScaleY * t;
            double scaleZ = this.Start.ScaleZ * T + this.Finish.ScaleZ * t;

            // The constructor takes translation, then rotation, then scale values.
            BodyTransformation result = new BodyTransformation(translationX, translationY, translationZ,
                                                               rotationX, rotationY, rotationZ,
                                                               scaleX, scaleY, scaleZ);

            return result;
        }
    }
}
