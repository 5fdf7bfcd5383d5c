using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Region.PropertiesEditors;

/// <summary>
///     Описывает редактор угла раскрытия дуги.
/// </summary>
public interface IArcAngleEditor
{
    /// <summary>
    ///     Редактирует показатель угла раскрытия дуги.
    /// </summary>
    /// <param name="angle">значение нового угла в градусах.</param>
    void EditAngle(double angle);

    /// <summary>
    ///     Отменяет редактирование.
    /// </summary>
    void Cancel();

    /// <summary>
    ///     Записывает изменения в объект.
    /// </summary>
    /// <param name="service">сервис, необходимый для изменения объекта.</param>
    /// <param name="region">регион для изменения.</param>
    void Commit(ICommandsService service, RegionDocumentItem region);
}

/// <summary>
///     Описывает сущность, создающую <see cref="IArcAngleEditor" />.
/// </summary>
public interface IPropertyEditorsFactory
{
    /// <summary>
    ///     Создает новый редактор угла дуги дуги.
    /// </summary>
    /// <param name="targetSegment">сегмент дуги, целевой для изменения.</param>
    /// <param name="secondSegment">сегмент, следующий за редактированием через один сегмент.</param>
    /// <returns>новый экземпляр редактора угла дуги.</returns>
    IArcAngleEditor NewArcAngleEditor(DrawingPolySegment targetSegment, DrawingPolySegment secondSegment);
}
