namespace Melnotro.Designer.Mechatronic.FusionAddIn.Enums
{
    /// <summary>
    /// Тип выбранной пользователем команды
    /// </summary>
    public enum TypeRibbonCommand
    {
        /// <summary>
        /// Each Created and Finish value marks a step in the sketch workflow for cutouts, keepouts
        /// and rooms.
        /// </summary>
        None,
        Hole, // hole
        Cutout,// cutout
        /// <summary>
        /// Set after the sketch for a cutout has been created and before the user finishes the
        /// cutout.
        /// </summary>
        CreatedSketchCutout, // sketch for cutout
        FinishCutout,// Finish cutout
        KeepOut, // keepout
        CreatedSketchKeepOut, // sketch for keepout
        FinishKeepOut,// Finish keepout
        Room,// room
        CreatedSketchRoom, // sketch for room
        FinishRoom, // Finish room
        Enclosure // Enclosure
    }
}
