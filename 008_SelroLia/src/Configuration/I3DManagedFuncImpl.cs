/*
 * Declares three queries, each taking a Document and returning a dictionary that maps string keys
 * to untyped object values.
 */
using System.Collections.Generic;

using SelroLia;
using SelroLia.Model;

namespace SelroLia.Configuration
{
    public interface I3DManagedFuncImpl
    {
        Dictionary<string, object> GetMainLCSObjId(Document document);
        Dictionary<string, object> GetMainLCS(Document document);
        Dictionary<string, object> GetBooleanOperation(Document document);
    }
}
