namespace Melnotro.Ipc2581.PcbProcessing.Objects.Shapes {
	/// <summary>
	/// Объекты, реализующие интерфейс IStandart, должны содержать
	/// одноименное свойству класса перечисление.
	/// Данный интерфейс позволяет задавать типы, по которым можно
	/// однозначно определить указанную фигуру.
	/// </summary>
	public interface IStandard {
		string Name { get; }
	}
}
