using System.IO;

namespace Melnotro.Ipc2581.Engine
{
	internal class IPC2581XmlFormatRepairer
	{
		public static Stream FixXmlFormatViolations(Stream toFix)
		{
			toFix.Seek(0, SeekOrigin.Begin);
			byte[] buffer;
			MemoryStream memStream = new MemoryStream();
			using (StreamWriter writer = new StreamWriter(memStream))
			{
				using (TextReader reader = new StreamReader(toFix))
				{
					// ReadLine strips line endings and WriteLine adds one back after each line;
					// a boolean value split across lines would not be matched.
					while (true)
					{
						string line = reader.ReadLine();

						if (line == null)
						{
							break;
						}

						line = BooleanToLowCase(line);
						writer.WriteLine(line);
					}
				}

				writer.Flush();
				memStream.Seek(0, SeekOrigin.Begin);
				// Buffer is copied out because disposing the writer also closes memStream; the
				// caller gets a fresh stream at position 0.
				buffer = memStream.ToArray();
			}

			return new MemoryStream(buffer);
		}

		private static string BooleanToLowCase(string input)
		{
			// Only attribute-style values written exactly as ="TRUE" or ="FALSE" are lowered;
			// mixed case or single quotes stay unchanged.
			return input.Replace("=\"TRUE\"", "=\"true\"").Replace("=\"FALSE\"", "=\"false\"");
		}
	}
}
