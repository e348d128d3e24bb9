/*
 * Two choices, Project or Relation, named as source when invoicing projects.
 */
namespace sollaren.Module.BusinessObjects {
    public enum ProjectToInvoiceSourceEnum {
        Project,

        Relation
    }
}
