/*
 * Declares the contract for a board assembly view placed on a drawing page. It covers the board
 * data it draws, its placement, scale, side and variant, and per-layer show switches with their
 * colors. Change notification comes through INotifyPropertyChanged.
 */
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing.Contracts;

public interface IAssemblyView : IElementItemCollection, IElementItemCollectionDocumentItem, System.ComponentModel.INotifyPropertyChanged
{
	int Id { get; }
	DrawingDocument Document { get; set; }
	DrawingDocumentPage Page { get; set; }
	BoardProjectionInformation AssemblyProjectionInfo { get; set; }
	IDocumentBoardData BoardData { get; }
	/// <summary>
	/// Scale, UseCustomScale and CustomScale are settable inputs; EffectiveScaleValue has only a
	/// getter.
	/// </summary>
	Scale Scale { get; set; }
	bool UseCustomScale { get; set; }
	double CustomScale { get; set; }
	double EffectiveScaleValue { get; }
	Point Location { get; set; }
	OrthogonalRotation Rotation { get; set; }
	BoardAssemblyViewSide ViewSide { get; set; }
	string Variant { get; set; }
	ViewComponentDisplaySettings ViewComponentDisplaySettings { get; set; }
	/// <summary>
	/// Per-component settings are keyed by string; the default settings are a separate property
	/// beside this dictionary.
	/// </summary>
	Dictionary<string, ComponentDisplaySettings> ComponentDisplaySettings { get; set; }
	ComponentDisplaySettings DefaultComponentDispalySettings { get; set; }
	bool UseDocumentFontForDesignators { get; set; }
	double MinAutoFitFontSize { get; set; }
	double MaxAutoFitFontSize { get; set; }
	bool ShowSmdPads { get; set; }
	bool ShowThroughHolePads { get; set; }
	bool ShowTopology { get; set; }
	Color TopologyColor { get; set; }
	bool ShowMask { get; set; }
	Color MaskColor { get; set; }
	bool ShowPaste { get; set; }
	Color PasteColor { get; set; }
	SilkScreenDisplayMode SilkScreenDisplayMode { get; set; }
	Color SilkScreenColor { get; set; }
	bool UseProjection { get; }
	BoardAssemblyProjectionSide ProjectionSide { get; }

	void OnComponentDisplaySettingsChanged();

	void ActualizeLineStyle(LineStyle lineStyle);

	/// <summary>
	/// BeginUpdate is paired with EndUpdate, whose flag says whether the change is notified.
	/// </summary>
	void BeginUpdate();

	void EndUpdate(bool notifyChange);
}
