namespace DevExpress.Xpo.Metadata {
    /// <summary>
    /// The metadata dictionary that an IXPDictionaryProvider hands out.
    /// </summary>
    public class XPDictionary {
    }
}
