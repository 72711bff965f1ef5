/*
 * Two xUnit tests. The first walks a licence through its check results as files appear: no user
 * file, then no key file, then a key that does not match, with Licenced staying false. The second
 * saves a structure with ObjectSerialize, loads and recalculates it, and expects the same title
 * and result rows. It also expects a file holding another object type to be refused. Both tests
 * remove their files in finally.
 */
using System;
using System.IO;
using System.Linq;
using PelvoZo.Licence;
using Xunit;

namespace DerivateRechner.Tests
{
    public class LicenceAndStorageTests
    {
        [Fact]
        public void CheckForLizenceNamesWhatIsMissing()
        {
            // A fresh GUID in 32-digit form keeps these file names apart from real licence files
            // and from other runs.
            string id = Guid.NewGuid().ToString("N");
            PelvoZo.Licence.Licence liz = new PelvoZo.Licence.Licence(id + ".key", "DerivateRechner", id + ".xml", "DerivateRechner");
            try
            {
                // With neither file present, the missing user file is reported, so the user file
                // is checked before the key file.
                Assert.Equal(LicenceCheckReturnValues.noUserFile, liz.checkForLizence());

                File.WriteAllText(liz.UserXmlPath, "<user><regName>Erika Muster</regName></user>");
                Assert.Equal(LicenceCheckReturnValues.noKeyFile, liz.checkForLizence());

                // Neither the 4-byte nor the later 16-byte key file is reported as missing; both
                // count as a mismatch.
                File.WriteAllBytes(liz.KeyFilePath, new byte[4]);
                Assert.Equal(LicenceCheckReturnValues.UserKeyMissmatch, liz.checkForLizence());

                File.WriteAllBytes(liz.KeyFilePath, new byte[16]);
                Assert.Equal(LicenceCheckReturnValues.UserKeyMissmatch, liz.checkForLizence());
                Assert.False(liz.Licenced);

                // An empty name is a mismatch too, not a missing user file.
                File.WriteAllText(liz.UserXmlPath, "<user><regName></regName></user>");
                Assert.Equal(LicenceCheckReturnValues.UserKeyMissmatch, liz.checkForLizence());
            }
            finally
            {
                // File.Delete does not throw for a file that was never written.
                File.Delete(liz.UserXmlPath);
                File.Delete(liz.KeyFilePath);
            }
        }

        [Fact]
        public void SavedStructureLoadsAndComputesTheSameResults()
        {
            DerivateRechnerBasis basis = new DerivateRechnerBasis();
            basis.SetStandard();
            basis.Dividende = 0.02;
            basis.AddStock(1, "Aktie");
            basis.AddPut(1, 20, "Put (eur.)");
            basis.AddCallAmerican(-1, 25, "Call (am.)");
            basis.Calculate();

            ZalsaVan.ObjectSerialize ob = new ZalsaVan.ObjectSerialize();
            ob.File = Path.GetTempFileName();
            try
            {
                ob.Serialize(basis);
                DerivateRechnerBasis back = (DerivateRechnerBasis)ob.Deserialize();
                // Recalculating the loaded structure makes the comparison cover results computed
                // from the loaded inputs.
                back.Calculate();

                Assert.Equal(basis.Title, back.Title);
                Assert.Equal(basis.Ergebnis.Rows.Count, back.Ergebnis.Rows.Count);
                for (int i = 0; i < basis.Ergebnis.Rows.Count; i++)
                    Assert.Equal(basis.Ergebnis.Rows[i].ItemArray, back.Ergebnis.Rows[i].ItemArray);

                // A file that holds anything but a structure is refused before its objects are built.
                ob.Serialize(new System.Collections.ArrayList { "Call", 20.0 });
                Assert.Throws<System.Runtime.Serialization.SerializationException>(() => ob.Deserialize());
            }
            finally
            {
                File.Delete(ob.File);
            }
        }
    }
}
