/*
 * Defines the callback that receives the loaded templates as an array.
 */
using Melnotro.Designer.PcbDrawing.Interfaces.Data;

namespace Melnotro.Designer.PcbDrawing;

public delegate void LoadTemplateFinished(TemplateContainer[] templates);
