/*
 * Lets a picture item load or save its image by file name. Width and height are read separately
 * but set together in one call.
 */
using System.Runtime.InteropServices;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDraftsman_PictureItem : IDraftsman_DocumentItem
{
	[DispId(527193)]
	void LoadFromFile(string argFileName);

	[DispId(527154)]
	void SaveToFile(string argFileName);

	[DispId(527166)]
	double GetState_Width();

	[DispId(527244)]
	double GetState_Height();

	[DispId(527125)]
	void SetState_Size(double argWidth, double argHeight);
}
