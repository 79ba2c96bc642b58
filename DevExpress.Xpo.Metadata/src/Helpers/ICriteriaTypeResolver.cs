/*
 * Declares a contract that maps a criteria operator to a Type.
 */
using System;
using DevExpress.Data.Filtering;

namespace DevExpress.Xpo.Metadata.Helpers {
    internal interface ICriteriaTypeResolver {
        Type Resolve(CriteriaOperator criteria);
    }
}
