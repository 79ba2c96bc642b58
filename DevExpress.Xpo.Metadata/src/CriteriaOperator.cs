namespace DevExpress.Data.Filtering {
    /// <summary>
    /// Base of criteria expressions, which an ICriteriaTypeResolver resolves to a type.
    /// </summary>
    public abstract class CriteriaOperator {
    }
}
