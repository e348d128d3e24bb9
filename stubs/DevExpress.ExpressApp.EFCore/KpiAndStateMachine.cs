// Stand-in for DevExpress XAF: the KPI and state machine classes, kept as tables with a key only.
using System.Collections.ObjectModel;

namespace DevExpress.Persistent.BaseImpl.EF.Kpi
{
    public class BaseKpiObject : BaseObject { }
    public class KpiDefinition : BaseKpiObject { }
    public class KpiInstance : BaseKpiObject { }
    public class KpiHistoryItem : BaseKpiObject { }
    public class KpiScorecard : BaseKpiObject { }
}

namespace DevExpress.Persistent.BaseImpl.EF.StateMachine
{
    public class StateMachine : BaseObject
    {
        public virtual ObservableCollection<StateMachineState> States { get; set; } = new();
    }

    public class StateMachineState : BaseObject
    {
        public virtual StateMachine? StateMachine { get; set; }
    }

    public class StateMachineTransition : BaseObject { }
    public class StateMachineAppearance : BaseObject { }
}
