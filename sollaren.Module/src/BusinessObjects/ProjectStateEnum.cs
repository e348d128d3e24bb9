/*
 * Project states Active, Paused and Finished; Active is the default zero value.
 */
namespace sollaren.Module.BusinessObjects;

public enum ProjectStateEnum {
    Active,

    Paused,

    Finished
}
