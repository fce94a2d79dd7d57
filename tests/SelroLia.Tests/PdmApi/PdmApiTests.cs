/*
 * Tests the PDM interfaces from the aliased PDM assembly: a file reader over an opened document
 * and one over a path that does not exist, the CAD object identifier's ordering, equality and
 * XmlSerializer round trip, and the login gateway's event handlers. The document test opens an
 * empty file, adds one file link, and reads links and description through the reader's interfaces.
 */
extern alias PdmAsm;
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using PdmAsm::PdmApi;
using PdmAsm::SelroLia.PdmFramework.Login;
using PdmAsm::SelroLia.PdmFramework.Repository;
using TFPDMFileReader = PdmAsm::TFPDMFileReader;
using SelroLiaCADObjectIdentifier = PdmAsm::SelroLiaCADObjectIdentifier;
using Xunit;

namespace SelroLia.Tests.PdmApi
{
    public class PdmApiTests
    {
        [Fact]
        public unsafe void FileReaderForDocumentReportsLinksAndDescription()
        {
            string file = Path.Combine(Path.GetTempPath(), "PdmApiBracket.grb");
            // OpenDocument is given a real, empty file so it has a path to open.
            File.WriteAllText(file, "");
            PdmAsm::CTfw32Doc* document = PdmAsm::Module1.OpenDocument(file, false);
            PdmAsm::Module1.AddDocumentFileLink(document, "/parts/Bolt.grb");
            // The finally block closes the document and deletes the file even when an assertion
            // fails.
            try
            {
                IFileReader reader = TFPDMFileReader.CreateFileReader((IntPtr)document);

                Assert.Equal(new[] { "/parts/Bolt.grb" }, ((IFileLinkCollection)reader).Collection.Select(p => p.Path));
                Assert.Equal("PdmApiBracket", ((IFileDescription)reader).Title);
                // A reader made from a document handle reports the title from the file name
                // without extension but no FileName, unlike the path-based reader below.
                Assert.Null(((IFileDescription)reader).FileName);
            }
            finally
            {
                PdmAsm::Module1.CloseDocument(document);
                File.Delete(file);
            }
        }

        [Fact]
        public void FileReaderForMissingFileHasEmptyTitleAndNoLinks()
        {
            IFileReader reader = TFPDMFileReader.FileReaderFactory(new AbsolutePath("/no/such/Missing.grb"));

            Assert.Equal(string.Empty, ((IFileDescription)reader).Title);
            Assert.Equal("Missing.grb", ((IFileDescription)reader).FileName);
            Assert.Empty(((IFileLinkCollection)reader).Collection);
        }

        [Fact]
        public void ObjectIdentifierComparesEqualsAndRoundTripsThroughXml()
        {
            var identifier = new SelroLiaCADObjectIdentifier(new[] { 1, 2 });

            // Only the sign of CompareTo is meaningful: against {1, 5} the expected result is 3,
            // not 1.
            Assert.Equal(1, identifier.CompareTo(new SelroLiaCADObjectIdentifier(new[] { 1, 2, 3 })));
            Assert.Equal(3, identifier.CompareTo(new SelroLiaCADObjectIdentifier(new[] { 1, 5 })));
            Assert.Equal(-1, identifier.CompareTo(null));
            Assert.False(identifier.Equals(new SelroLiaCADObjectIdentifier(new[] { 1, 3 })));

            // XmlSerializer writes and reads the identifier's public state, and Equals must hold
            // for the copy it builds.
            var serializer = new XmlSerializer(typeof(SelroLiaCADObjectIdentifier));
            var writer = new StringWriter();
            serializer.Serialize(writer, identifier);
            var read = (SelroLiaCADObjectIdentifier)serializer.Deserialize(new StringReader(writer.ToString()));
            Assert.True(identifier.Equals(read));
        }

        // The login handler latches its own event only, and a disposed handler is detached.
        [Fact]
        public void LoginHandlerLatchesItsEventAndDetachesOnDispose()
        {
            var handler = new LoginGatewayEventHandler("LoggedOut");
            var disposed = new LoginGatewayEventHandler("LoggedOut");
            // Disposed before Logout, this handler must stay untriggered.
            disposed.Dispose();
            using (var other = new LoginGatewayEventHandler("LoggedIn"))
            {
                LoginGateway.Login();
                Assert.True(other.Triggered);
                // Login raises LoggedIn only, so the LoggedOut handler is not yet set.
                Assert.False(handler.Triggered);
            }

            LoginGateway.Logout();
            // Disposal comes after Logout, and Triggered stays true, so it is a latch that
            // detaching does not reset.
            handler.Dispose();

            Assert.True(handler.Triggered);
            Assert.False(disposed.Triggered);
        }
    }
}
