namespace Melnotro.Designer.Mechatronic.Platform.Indication
{
    using System;
    using Contracts;
    /// <summary>
    ///     This class implements the IChangeIndicationItem interface for the placement change of a single component.
    /// </summary>
    internal class BoardObjectPlacementChangeItem : IChangeIndicationItem
    {

        public void Dispose()
        {
            throw new NotImplementedException();
        }

        public bool Update(double animationParameter)
        {
            throw new NotImplementedException();
        }
    }
}
