/*
 * Defines three named options, AsIs, AlwaysKey and AlwaysReference, with no behavior attached to
 * them here.
 */
namespace DevExpress.Xpo.Metadata.Helpers {
    public enum CriteriaTypeResolveKeyBehavior {
        AsIs, AlwaysKey, AlwaysReference
    }
}
