// Stand-in for DevExpress XAF: the standard New, Delete, Save, Refresh and record navigation controllers.
using System.Reflection;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;

namespace DevExpress.ExpressApp.SystemModule;

public class SystemModule : ModuleBase
{
}

/// <summary>New: creates an object of the view's type in a new object space and shows its detail view.</summary>
public class NewObjectViewController : ViewController<ObjectView>
{
    public NewObjectViewController()
    {
        // This action is a SimpleAction with a fixed caption that creates only the view's own
        // type. In XAF it is a SingleChoiceAction whose items can list descendant types, and its
        // captions come from localization.
        NewObjectAction = new SimpleAction(this, "New", PredefinedCategory.ObjectsCreation) { Caption = "Nieuw" };
        NewObjectAction.Execute += (_, e) =>
        {
            var objectSpace = Application.CreateObjectSpace(View.ObjectType);
            var obj = objectSpace.CreateObject(View.ObjectType);
            e.ShowViewParameters.CreatedView = Application.CreateDetailView(objectSpace, obj);
        };
    }

    public SimpleAction NewObjectAction { get; }
}

/// <summary>Delete: deletes the current object and commits; a detail view then closes.</summary>
public class DeleteObjectsViewController : ViewController<ObjectView>
{
    public DeleteObjectsViewController()
    {
        // Only the single current object is deleted, and no confirmation is asked first. XAF's
        // Delete action asks for confirmation before it deletes.
        DeleteAction = new SimpleAction(this, "Delete", PredefinedCategory.Edit)
        {
            Caption = "Verwijderen",
            SelectionDependencyType = SelectionDependencyType.RequireSingleObject,
        };
        DeleteAction.Execute += (_, e) =>
        {
            var view = View;
            view.ObjectSpace.Delete(e.CurrentObject);
            view.ObjectSpace.CommitChanges();
            if (view is DetailView)
                view.Close();
            else
                view.RefreshDataSource();
        };
    }

    public SimpleAction DeleteAction { get; }
}

/// <summary>Save, Save and Close, Save and New on detail views. Saving checks the [RuleRequiredField] rules
/// of the current object first and shows the broken ones instead of saving.</summary>
public class ModificationsController : ViewController<DetailView>
{
    public ModificationsController()
    {
        SaveAction = new SimpleAction(this, "Save", "Save") { Caption = "Opslaan" };
        SaveAction.Execute += (_, _) => Save();
        SaveAndCloseAction = new SimpleAction(this, "SaveAndClose", "Save") { Caption = "Opslaan en sluiten" };
        SaveAndCloseAction.Execute += (_, _) =>
        {
            if (Save())
                View.Close();
        };
        SaveAndNewAction = new SimpleAction(this, "SaveAndNew", "Save") { Caption = "Opslaan en nieuw" };
        SaveAndNewAction.Execute += (_, e) =>
        {
            var (view, frame) = (View, Frame);
            if (!Save())
                return;
            var objectSpace = Application.CreateObjectSpace(view.ObjectType);
            var created = Application.CreateDetailView(objectSpace, objectSpace.CreateObject(view.ObjectType));
            view.Close();
            frame.SetView(created);
        };
    }

    public SimpleAction SaveAction { get; }
    public SimpleAction SaveAndCloseAction { get; }
    public SimpleAction SaveAndNewAction { get; }

    private bool Save()
    {
        var broken = BrokenRules(View.CurrentObject).ToList();
        if (broken.Count > 0)
        {
            Application.ShowViewStrategy.ShowMessage(new MessageOptions { Message = string.Join(Environment.NewLine, broken), Type = InformationType.Error });
            return false;
        }
        View.ObjectSpace.CommitChanges();
        return true;
    }

    /// <summary>
    /// Only RuleRequiredField rules whose TargetContexts equals DefaultContexts.Save exactly are
    /// checked, so other rule kinds and rules with several contexts are skipped. The XAF validation
    /// module evaluates every registered rule for the Save context.
    /// </summary>
    private static IEnumerable<string> BrokenRules(object obj) =>
        from property in obj == null ? Array.Empty<PropertyInfo>() : ObjectView.RealType(obj).GetProperties()
        from rule in property.GetCustomAttributes<RuleRequiredFieldAttribute>(true)
        where rule.TargetContexts == DefaultContexts.Save
        let value = property.GetValue(obj)
        where value == null || value is string text && string.IsNullOrWhiteSpace(text)
        select rule.MessageTemplate;
}

/// <summary>Refresh: reloads the view's object space and data.</summary>
public class RefreshController : ViewController<ObjectView>
{
    public RefreshController()
    {
        RefreshAction = new SimpleAction(this, "Refresh", PredefinedCategory.View) { Caption = "Vernieuwen" };
        RefreshAction.Execute += (_, _) =>
        {
            View.ObjectSpace.Refresh();
            View.RefreshDataSource();
        };
    }

    public SimpleAction RefreshAction { get; }
}

/// <summary>Next / Previous: moves a detail view to the next or previous object of its type.</summary>
public class RecordsNavigationController : ViewController<DetailView>
{
    public RecordsNavigationController()
    {
        NextObjectAction = new SimpleAction(this, "NextObject", "RecordsNavigation") { Caption = "Volgende" };
        NextObjectAction.Execute += (_, _) => Move(1);
        PreviousObjectAction = new SimpleAction(this, "PreviousObject", "RecordsNavigation") { Caption = "Vorige" };
        PreviousObjectAction.Execute += (_, _) => Move(-1);
    }

    public SimpleAction NextObjectAction { get; }
    public SimpleAction PreviousObjectAction { get; }

    private void Move(int step)
    {
        var objects = ObjectView.GetObjects(View.ObjectSpace, View.ObjectType);
        var index = objects.IndexOf(View.CurrentObject) + step;
        if (index >= 0 && index < objects.Count)
            View.CurrentObject = objects[index];
    }
}
