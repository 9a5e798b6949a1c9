/*
 * Exercises the model types through their public members. It checks how DCDataFileDevice splits a
 * friendly.app.db name and ignores other shapes, and how star-prefixed friendly names are
 * expanded. It checks how DeviceInfoXML trims values and writes only after a real change, and how
 * SettingsBtn survives an XML round trip through SerializeHelp. It also checks when QBCompany
 * raises OnModified and how XVH parses values with fallbacks.
 */
using System.Drawing;
using System.IO;
using VALBERIO.Model;
using Xunit;

namespace Tests
{
    public class ModelTests
    {
        #region DCDataFileDevice

        [Fact]
        public void DataFile_ParsesFriendlyAppDb()
        {
            DCDataFileDevice df = new DCDataFileDevice();
            // A new instance is not Valid until it has both a file name and a path.
            Assert.False(df.Valid());
            // The three dot-separated parts give friendly name "Counts" and app "Inv"; the
            // uppercase "DB" extension is accepted.
            df.FileName = "Counts.Inv.DB";
            df.Path = "data";
            Assert.Equal("Counts", df.FriendlyName);
            Assert.Equal("Inv", df.AssociatedApp);
            Assert.Equal(Path.Combine("data", "Counts.Inv.DB"), df.FullPathAndFileName);
            Assert.True(df.Valid());
        }

        [Theory]
        [InlineData("Counts.db")]
        [InlineData("a.b.txt")]
        [InlineData(null)]
        public void DataFile_IgnoresOtherShapes(string name)
        {
            DCDataFileDevice df = new DCDataFileDevice();
            df.FileName = "Counts.Inv.db";
            // Two parts, a non-db extension and null are all ignored, so the earlier name and its
            // default friendly name stay in place.
            df.FileName = name;
            Assert.Equal("Counts.Inv.db", df.FileName);
            Assert.Equal("Counts", df.DefaultFriendlyName);
        }

        [Theory]
        [InlineData("*.v2", "Counts.v2", false)]
        [InlineData("*.a.b", "*.a.b", true)]
        [InlineData("Mine", "Mine", true)]
        [InlineData("", "Counts", false)]
        public void DataFile_FriendlyName(string value, string expected, bool predefined)
        {
            DCDataFileDevice df = new DCDataFileDevice();
            df.FileName = "Counts.Inv.db";
            // "*.v2" expands the star to the default "Counts" and is not predefined; "*.a.b" is
            // kept literally and counts as predefined; an empty value falls back to "Counts".
            df.FriendlyName = value;
            Assert.Equal(expected, df.FriendlyName);
            Assert.Equal(predefined, df.HasPredefinedFileName);
        }

        #endregion

        #region DeviceInfoXML and SettingsBtn

        [Fact]
        public void DeviceInfo_LoadChangeSaveLoad()
        {
            string dir = Directory.CreateTempSubdirectory().FullName;
            string fn = Path.Combine(dir, DeviceInfoXML.GetFilenameForNonSaveDeletePurpose());
            // The temp folder has no device file yet, so the loaded values start out null.
            DeviceInfoXML di = DeviceInfoXML.LoadFromPath(dir);
            Assert.Null(di.SerialNum);
            // The surrounding spaces are trimmed, as the written "<SN>A1</SN>" shows.
            di.SerialNum = " A1 ";
            di.Lang = "en";
            di.SaveIfModified();
            string xml = File.ReadAllText(fn);
            Assert.Contains("<SN>A1</SN>", xml);
            Assert.Contains("<Lang>en</Lang>", xml);

            di = DeviceInfoXML.LoadFromPath(dir);
            Assert.Equal("A1", di.SerialNum);
            Assert.Equal("en", di.Lang);

            // Nothing is written unless a value really changed since loading.
            File.Delete(fn);
            di.SaveIfModified();
            // Trimmed, "A1 " equals the loaded "A1", so no file is recreated.
            di.SerialNum = "A1 ";
            di.SaveIfModified();
            Assert.False(File.Exists(fn));
        }

        [Fact]
        public void SettingsBtn_XmlRoundTrip()
        {
            string fn = Path.Combine(Directory.CreateTempSubdirectory().FullName, "btn.xml");
            // The constructor argument becomes Name; both Name and Link come back trimmed, and the
            // root element is written as Btn.
            SettingsBtn btn = new SettingsBtn(" Help ");
            btn.Link = " http://localhost/help ";
            SerializeHelp.Serialize(fn, btn, true);
            Assert.Contains("<Btn ", File.ReadAllText(fn));

            SettingsBtn read = SerializeHelp.Deserialize<SettingsBtn>(fn);
            Assert.Equal("Help", read.Name);
            Assert.Equal("http://localhost/help", read.Link);
        }

        #endregion

        #region QBCompany

        /// <summary>
        /// Counts OnModified calls so the test can see how many setter calls counted as changes.
        /// </summary>
        class CountingCompany : QBCompany
        {
            public int Modified;

            protected override void OnModified() { Modified++; }
        }

        [Fact]
        public void QBCompany_OnModifiedOnlyOnRealChange()
        {
            CountingCompany c = new CountingCompany();
            c.CompanyFile = "shop.qbw";
            c.ID = 5;
            c.Flags = LookupFlags.Rules | LookupFlags.InvalidIfNotFound;
            // Three setters each changed a value, so three calls.
            Assert.Equal(3, c.Modified);

            c.CompanyFile = "shop.qbw";
            c.ID = 5;
            c.Flags = LookupFlags.Rules | LookupFlags.InvalidIfNotFound;
            // Setting the same values again, and setting LastUpdated, leaves the count at 3.
            c.LastUpdated = System.DateTime.Now;
            Assert.Equal(3, c.Modified);

            Assert.True(c.HasFlags(LookupFlags.Rules));
            // None is always contained; a combination is true only when every bit is set, so
            // DisableAlert makes the last check false.
            Assert.True(c.HasFlags(LookupFlags.None));
            Assert.False(c.HasFlags(LookupFlags.Rules | LookupFlags.DisableAlert));
        }

        #endregion

        #region XVH

        [Fact]
        public void XVH_Conversions()
        {
            Assert.True(XVH.StrToBool(" 1 "));
            // Only "1" reads as true, after trimming; "true" does not.
            Assert.False(XVH.StrToBool("true"));
            Assert.Equal("1", XVH.BoolToStr(true));
            Assert.Equal(12, XVH.StrToInt("12"));
            Assert.Equal(0, XVH.StrToInt("x"));
            Assert.Equal(200, XVH.StrToByte("200"));
            // 300 exceeds the byte range, so the result falls back to 0.
            Assert.Equal(0, XVH.StrToByte("300"));
            // Spaces around the parts are ignored on parsing, and output is "r,g,b" without
            // spaces.
            Assert.Equal("10,20,30", XVH.ColorToStr(XVH.StrToColor(" 10, 20 ,30", Color.Red)));
            Assert.Equal("a b", XVH.Trim(" a b "));
            Assert.True(XVH.IsNullOrWhiteSpace("  "));
            // A tab does not count as whitespace here, only spaces.
            Assert.False(XVH.IsNullOrWhiteSpace("\t"));
            Assert.True(XVH.EqualsIgnoreCase("Abc", "aBC"));
        }

        [Theory]
        [InlineData(null)]
        [InlineData("1,2")]
        [InlineData("1,2,300")]
        [InlineData("1,x,3")]
        public void XVH_StrToColorFallsBack(string rgb)
        {
            // Null, too few parts, an out-of-range part or a non-number each return the given
            // fallback color.
            Assert.Equal(Color.Red, XVH.StrToColor(rgb, Color.Red));
        }

        #endregion
    }
}
