/*
 * Tests of the session lifetime, of documents and of the wrappers over their native objects.
 * SessionTest gives each test class that derives from it its own session: xUnit builds a new
 * instance per test and calls Dispose after it, so every test starts and ends one. SessionTests
 * does not derive from it, because it drives InitSession and ExitSession itself to check the
 * session count. DocumentTests covers saving and reopening, a missing file, change blocks with
 * cancel, undo and redo, and the detaching of wrappers when a document closes.
 */
using System;
using System.IO;
using System.Linq;
using SelroLia;
using SelroLia.Model;
using Xunit;

namespace SelroLia.Tests.Core
{
    /// <summary>Starts a session for one test and ends it.</summary>
    public abstract class SessionTest : IDisposable
    {
        /// <summary>
        /// The constructor fails the test at once if the session cannot start, so no test body runs
        /// without one.
        /// </summary>
        protected SessionTest() { Assert.True(SelroLia.Application.InitSession(new ApplicationSessionSetup())); }

        public void Dispose() { SelroLia.Application.ExitSession(); }

        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so each call names a fresh file in
        /// the temp folder; the file itself is not created here.
        /// </summary>
        protected static string TempFile() { return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".grb"); }
    }

    public class SessionTests
    {
        // Counted InitSession/ExitSession; the last exit ends the session; licences stay refused.
        [Fact]
        public void Session_IsCounted_AndLicencesAreRefused()
        {
            Assert.True(SelroLia.Application.InitSession(new ApplicationSessionSetup()));
            // A second InitSession nests, so the count is now two.
            Assert.True(SelroLia.Application.InitSession(new ApplicationSessionSetup()));
            Assert.False(SelroLia.Application.IsMacrosEnabled);
            Assert.False(SelroLia.Application.IsDOCsEnabled);

            SelroLia.Application.ExitSession();
            // One exit brings the count down to one, so the session is still up.
            Assert.True(SelroLia.Application.IsSessionInitialized);
            SelroLia.Application.ExitSession();
            Assert.False(SelroLia.Application.IsSessionInitialized);

            // An extra exit is ignored; a new session starts again.
            SelroLia.Application.ExitSession();
            Assert.True(SelroLia.Application.InitSession(new ApplicationSessionSetup()));
            SelroLia.Application.ExitSession();
            Assert.False(SelroLia.Application.IsSessionInitialized);
        }

        // A document still open when the session ends is detached from it.
        [Fact]
        public void SessionEnd_DetachesOpenDocuments()
        {
            Assert.True(SelroLia.Application.InitSession(new ApplicationSessionSetup()));
            Document doc = SelroLia.Application.NewDocument(false, false);
            // The session ends while doc is still open and was never closed.
            SelroLia.Application.ExitSession();
            Assert.True(doc.IsDisposed);
            Assert.Throws<ObjectDisposedException>(() => doc.FileName);
        }
    }

    public class DocumentTests : SessionTest
    {
        // A saved document opens again with its variables; one wrapper per native document.
        [Fact]
        public void SavedDocument_OpensAgainWithItsVariables()
        {
            string file = TempFile();
            Document doc = SelroLia.Application.NewDocument(false, false);
            // A round trip through the native pointer returns the very same wrapper instance, not
            // a new one.
            Assert.Same(doc, SelroLia.Container.Manager.GetDocument(SelroLia.Container.Manager.GetDocumentPtr(doc)));
            Assert.Contains(doc, SelroLia.Application.Documents);

            doc.BeginChanges("vars");
            doc.CreateRealVariable("width", 120.0);
            doc.CreateRealVariable("height", 80.0);
            Assert.Equal(ChangesResult.Success, doc.EndChanges());
            // A successful change block marks the document as changed, and SaveAs clears the mark.
            Assert.True(doc.Changed);
            Assert.True(doc.SaveAs(file));
            Assert.False(doc.Changed);
            doc.Close();

            Document opened = SelroLia.Application.OpenDocument(file, false);
            // FileName reports the full path, so it is compared with Path.GetFullPath rather than
            // with the raw temp path.
            Assert.Equal(Path.GetFullPath(file), opened.FileName);
            // The variables come back in creation order, and a double such as 120.0 prints as
            // "120".
            Assert.Equal(new[] { "width=120", "height=80" },
                opened.GetVariables().Select(v => v.Name + "=" + v.RealValue).ToArray());
            Assert.Single(opened.GetPages());
            opened.Close();
            File.Delete(file);
        }

        // A missing file takes the error path: null, or FileNotFoundException when asked to throw.
        [Fact]
        public void MissingFile_GivesNullOrThrows()
        {
            string file = TempFile();
            Assert.Null(SelroLia.Application.OpenDocument(file, false));
            // The bool overload returns null, while the overload taking OpenDocumentOptions
            // throws.
            Assert.Throws<FileNotFoundException>(() => SelroLia.Application.OpenDocument(file, new OpenDocumentOptions()));
        }

        // Cancel restores, undo/redo step over a change block, EndChanges without BeginChanges fails.
        [Fact]
        public void Changes_CancelUndoRedo()
        {
            Document doc = SelroLia.Application.NewDocument(false, false);
            // With no block open, EndChanges returns UndefinedError instead of throwing.
            Assert.Equal(ChangesResult.UndefinedError, doc.EndChanges());

            doc.BeginChanges("cancelled");
            doc.CreateRealVariable("a", 1.0);
            Assert.True(doc.IsChanging());
            doc.CancelChanges();
            Assert.False(doc.IsChanging());
            Assert.Empty(doc.GetVariables());

            doc.BeginChanges("kept");
            Variable b = doc.CreateRealVariable("b", 2.0);
            doc.EndChanges();
            // Undo removes b from the document and also detaches its wrapper, which is what the
            // next check shows.
            doc.UndoChanges();
            Assert.Empty(doc.GetVariables());
            Assert.Throws<ObjectDisposedException>(() => b.Name);
            doc.RedoChanges();
            // Redo brings back a variable named b; the check goes by name only, not by wrapper
            // identity.
            Assert.Equal("b", doc.GetVariables().Single().Name);
            doc.Close();
        }

        // One typed wrapper per native object; a wrapper of a closed document is detached.
        [Fact]
        public void Objects_OneWrapperEach_DetachedAfterClose()
        {
            Document doc = SelroLia.Application.NewDocument(false, false);
            doc.BeginChanges("v");
            Variable v = doc.CreateRealVariable("x", 3.0);
            doc.EndChanges();

            Assert.Same(v, doc.GetVariables().Single());
            // Both the typed query and the general object query hand back the same wrapper.
            Assert.Same(v, doc.GetObjects().OfType<Variable>().Single());
            Assert.Equal(ObjectType.Variable, v.GroupType);
            Assert.Same(doc, v.Document);
            Page page = doc.GetPages().Single();
            Assert.NotEqual(page.ObjectId, v.ObjectId);

            doc.Close();
            // Closing the document detaches the wrappers of its objects as well as the document's
            // own wrapper.
            Assert.True(v.IsDisposed);
            Assert.Throws<ObjectDisposedException>(() => v.RealValue);
            Assert.Throws<ObjectDisposedException>(() => doc.FileName);
        }
    }
}
