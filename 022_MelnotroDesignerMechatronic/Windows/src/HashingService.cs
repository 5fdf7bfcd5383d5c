// File, text and STEP model hashes (IHashingService: 022's multiboard design service names the board's parts by them,
// 027's SOLIDWORKS components hash their descriptions). MD5 in Base64, as the ECAD side's exporter (020's PcbExporter)
// hashes model files and component descriptions, so both sides compare the same values. No part held the class.
using System;
using System.ComponentModel.Composition;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic
{
    [Export(typeof(IHashingService))]
    public class HashingService : IHashingService
    {
        /// <summary>The second argument of a STEP header's FILE_NAME: the time the file was written.</summary>
        private static readonly Regex StepTimeStamp = new Regex(@"(FILE_NAME\s*\(\s*'(?:[^']|'')*'\s*,\s*)'[^']*'");

        public string CalculateFileHash(string fileName)
        {
            if (!File.Exists(fileName))
                return "0";
            using (var md5 = MD5.Create())
            using (var stream = File.OpenRead(fileName))
                return Convert.ToBase64String(md5.ComputeHash(stream));
        }

        public string CalculateStringHash(string str)
        {
            using (var md5 = MD5.Create())
                return Convert.ToBase64String(md5.ComputeHash(Encoding.UTF8.GetBytes(str ?? string.Empty)));
        }

        /// <summary>The file's hash with the header's time stamp read as empty, so one model exported twice hashes the same.</summary>
        public string CalculateStableStep3dModelFileHash(string fileName)
        {
            if (!File.Exists(fileName))
                return "0";
            return CalculateStringHash(StepTimeStamp.Replace(File.ReadAllText(fileName), "$1''", 1));
        }
    }
}
