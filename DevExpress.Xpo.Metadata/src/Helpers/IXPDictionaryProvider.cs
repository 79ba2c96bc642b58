/*
 * Declares a contract for objects that expose an XPDictionary through a get-only property.
 */
using System.Collections.Generic;

namespace DevExpress.Xpo.Metadata.Helpers {
    public interface IXPDictionaryProvider {
        XPDictionary Dictionary { get; }

    }
}
