namespace Melnotro.Ipc2581.PcbProcessing.Objects.Primitives {
	/// <summary>
	/// Состав информации о проекте для экспорта.
	/// </summary>
	public enum EBoardContentFunctionMode {
		/// <summary>
		///     Полная информация
		/// </summary>
		Full = 0,

		/// <summary>
		///     Проектные данные
		/// </summary>
		Design = 1,

		/// <summary>
		///     Фабрикационные данные
		/// </summary>
		Fabrication = 2,

		/// <summary>
		///     Данные для сборки
		/// </summary>
		Assembly = 3,

		/// <summary>
		///     Данные для тестирования
		/// </summary>
		Test = 4
	}
}
