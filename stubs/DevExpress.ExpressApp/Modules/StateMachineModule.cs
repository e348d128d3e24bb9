// Stand-in for DevExpress XAF: the StateMachineModule marker (a required module of sollarenModule).
namespace DevExpress.ExpressApp.StateMachine;

public class StateMachineModule : ModuleBase
{
    /// <summary>The persistent class that stores state machines.</summary>
    public Type StateMachineStorageType { get; set; }
}
