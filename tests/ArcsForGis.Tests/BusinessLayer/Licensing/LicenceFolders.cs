using ArcsForGis.BusinessLayer;
using ArcsForGis.Common.Messaging;
using System;
using System.IO;
using System.Linq;

namespace ArcsForGis.Tests.BusinessLayer.Licensing
{
    /// <summary>
    /// A temporary ARCS folder, set as the ARCS path inside a settings scope, and a media folder; writes the licence
    /// file and permit files in the layouts the business layer reads, and hears the messages recorded meanwhile.
    /// MACs and checksums are fixed hex that no check is made to accept.
    /// </summary>
    internal sealed class LicenceFolders : IDisposable
    {
        private readonly SettingsScope _settings = new SettingsScope();
        public readonly MessageListener Messages = MessageListener.CreateAndRegister();
        public readonly string Root = Path.Combine(Path.GetTempPath(), "licence-" + Guid.NewGuid().ToString("N"));

        public LicenceFolders()
        {
            Directory.CreateDirectory(Media);
            Directory.CreateDirectory(Arcs);
            RegistryHelper.FetchSingleton().SetArcsPath(Arcs);
        }

        public string Arcs { get { return Path.Combine(Root, "arcs") + "/"; } }

        public string Media { get { return Path.Combine(Root, "media"); } }

        public string Installed(string file)
        {
            return File.ReadAllText(Arcs + "Licence/" + file);
        }

        public string WriteMedia(string file, params string[] lines)
        {
            string path = Path.Combine(Media, file);
            File.WriteAllText(path, string.Concat(lines.Select(line => line + "\n")));
            return path;
        }

        public bool Heard(string text)
        {
            return Messages.MessageList.Any(message => message.Message.Contains(text));
        }

        /// <summary>Licensee, vessel, six address lines, host (40 each), user permit (16), type (2), data (36), MAC (12).</summary>
        public static string LicenceFile(char licenceType)
        {
            return "Test Licensee".PadRight(40) + "Test Vessel".PadRight(40) + "1 Quay Street".PadRight(40) + new string(' ', 200)
                + "Test Host".PadRight(40) + "0123456789ABCDEF" + licenceType + " " + new string('0', 36) + "00112233AABB";
        }

        /// <summary>Chart (8, '+' padded), edition YYMM, PENC (2 hex), ECK1 and ECK2 (12 hex each), CNCP (4 hex).</summary>
        public static string NavigatorPermit(string chart, string edition)
        {
            return chart.PadRight(8, '+') + edition + "0C" + "0123456789AB" + "BA9876543210" + "ABCD";
        }

        /// <summary>Chart (8, '+' padded), notice YYYYNNNNN, PSEQ (2 hex), SECK (12 hex), CSCP (4 hex).</summary>
        public static string SkipperPermit(string chart, string notice, string sequence)
        {
            return chart.PadRight(8, '+') + notice + sequence + "0123456789AB" + "ABCD";
        }

        public void Dispose()
        {
            Messages.Dispose();
            Directory.Delete(Root, true);
            _settings.Dispose();
        }
    }
}
