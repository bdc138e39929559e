/*
 * Holds an in-memory configuration model: database table schemas that render as SQL CREATE TABLE
 * scripts, table and field metadata with value equality, event, flow, ledger and feedback
 * settings, and reports whose views hold brace-delimited clause placeholders. SyncPair pairs a
 * source and a destination copy of one table and records the differences found between them,
 * flagged through SyncDiffType. Report, ReportView and ReportViewClause form an owning tree: each
 * Add call re-sorts its list by name, and Clone copies the whole tree deeply. Small helpers cover
 * null-tolerant string comparison, a per-user registry key with DPAPI-protected passwords,
 * connection string building, and restoring a control's Enabled and Visible state.
 */
using System;
using System.Collections.Generic;

namespace City.CaseManager
{
public static class Utilties
{
    /// <summary>
    /// Treats null as the empty string, so null and "" compare equal and a null argument never
    /// throws. Returns string.Compare's culture-sensitive sign: negative, zero or positive. Every
    /// name lookup, sort and Equals in this model goes through it.
    /// </summary>
    public static int CompareString(string left, string right, bool ignoreCase = false)
    {
        if (left == null) left = "";
        if (right == null) right = "";
        return string.Compare(left, right, ignoreCase);
    }
}

/// <summary>
/// Schema of one database table as read from or written to the server; ToString renders it as a
/// T-SQL script.
/// </summary>
public class DbTable
{
    public string Name;
    public string Primary;
    public DbColumn[] Columns = null;

    public bool CanntFix = false;

    /// <summary>
    /// Name, Primary and Columns must all be set, or this throws. For example, Name " T " with
    /// Primary "ID" yields the header "CREATE TABLE [T]" and the constraint line "CONSTRAINT [PK_T]
    /// PRIMARY KEY CLUSTERED ([ID] ASC)". Each column line ends in a comma, so the constraint can
    /// follow the last column.
    /// </summary>
    public override string ToString()
    {
        string all = string.Format("CREATE TABLE [{0}]\n", Name.Trim());
        all += "(\n";
        foreach (DbColumn col in Columns)
        {
            all += "\t" + col + ",\n";
        }
        all += string.Format("\tCONSTRAINT [PK_{0}] PRIMARY KEY CLUSTERED ([{1}] ASC)\n", Name.Trim(), Primary.Trim());
        all += ")\n";
        return all;
    }
}

/// <summary>
/// Type, Identity and Nullable are SQL fragments placed as written after the bracketed column name.
/// </summary>
public class DbColumn
{
    public string Name;
    public string Type;
    public string Identity;
    public string Nullable;

    public DbColumn(string name, string type, string identity, string nullable)
    {
        Name = name;
        Type = type;
        Identity = identity;
        Nullable = nullable;
    }
    public override string ToString()
    {
        // The Replace call collapses the double space left by an empty part. With an empty
        // Identity, "[A] int  NULL" becomes "[A] int NULL". With both Identity and Nullable empty,
        // "[A] int  " becomes "[A] int ", keeping one trailing space.
        return string.Format("[{0}] {1} {2} {3}", Name, Type, Identity, Nullable).Replace("  ", " ");
    }
}

public class Table : IEquatable<Table>
{
    public int ID = 0;
    public string Name;
    public string Alias;
    public string OfficeTmpl;
    public string WebTmpl;
    public string Interface;

    public override string ToString() { return Name; }
    /// <summary>
    /// Name is compared without regard to case and the other strings with case, where null and
    /// empty count as equal. ID is not compared, so records loaded from two databases can match.
    /// </summary>
    public bool Equals(Table other)
    {
        if (Utilties.CompareString(Name, other.Name, true) != 0) return false;
        if (Utilties.CompareString(Alias, other.Alias, false) != 0) return false;
        if (Utilties.CompareString(OfficeTmpl, other.OfficeTmpl, false) != 0) return false;
        if (Utilties.CompareString(WebTmpl, other.WebTmpl, false) != 0) return false;
        if (Utilties.CompareString(Interface, other.Interface, false) != 0) return false;
        return true;
    }
}

/// <summary>
/// Per-table counters; all start at zero.
/// </summary>
public class TableStatistics
{
    public int TableID;
    public string TableName;
    public int FieldCount;
    public int MissingFieldCount;
    public int RepeatFieldCount;
    public int ExtraFieldCount;
    public int GroupCount;

    public int ExceptionFields;
    public int ExceptionEvents;
}

public class Field : IEquatable<Field>
{
    public int ID = 0;
    public string Name;
    public string Alias;
    public string Group;
    public string StoreType;
    public string Shape;
    public string Unit;
    public string Config;
    public string Preset;
    public int RowSpan = 1;
    public int ColSpan = 1;
    public bool ReadOnly = false;
    public string ValidationRule;
    public bool EditableLater = false;
    public int SyncEvent = 0;
    public string ExceptionValue;
    public string ExceptionEvent;
    public string ExceptionEventFields;
    public int Order = 0;
    /// <summary>
    /// Shows Alias when it is set and differs from Name, otherwise Name. The Alias == Name branch
    /// gives the same text either way.
    /// </summary>
    public override string ToString()
    {
        return (string.IsNullOrEmpty(Alias)) ? Name : (Alias == Name) ? Name : Alias;
    }
    /// <summary>
    /// Name, Shape and ValidationRule ignore case; the other strings keep it. ExceptionValue is
    /// compared with plain string equality, so there null and "" differ. ID, StoreType, Order,
    /// ExceptionEvent and ExceptionEventFields are not compared.
    /// </summary>
    public bool Equals(Field other)
    {
        if (Utilties.CompareString(Name, other.Name, true) != 0) return false;
        if (Utilties.CompareString(Alias, other.Alias, false) != 0) return false;
        if (Utilties.CompareString(Group, other.Group, false) != 0) return false;
        if (Utilties.CompareString(Shape, other.Shape, true) != 0) return false;
        if (Utilties.CompareString(Unit, other.Unit, false) != 0) return false;
        if (Utilties.CompareString(Config, other.Config, false) != 0) return false;
        if (Utilties.CompareString(Preset, other.Preset, false) != 0) return false;
        if (RowSpan != other.RowSpan) return false;
        if (ColSpan != other.ColSpan) return false;
        if (ReadOnly != other.ReadOnly) return false;
        if (Utilties.CompareString(ValidationRule, other.ValidationRule, true) != 0) return false;
        if (EditableLater != other.EditableLater) return false;
        if (SyncEvent != other.SyncEvent) return false;
        if (ExceptionValue != other.ExceptionValue) return false;
        return true;
    }
}

public class EventType
{
    public int ID = 0;
    public string Name;
    public string Code;
    public string BusinessType;
    public string TableName;

    public string SummaryFields;

    public int CreateMode;
    public string ReportFields;
    public string EditableFields;
    public string DisplayFields;
    public string TransitFields;

    public string Roles;
    public string TopWhere;
    public string ReportPage;
    public string DealPage;
    public string RelatedEvents;
    public string RelatedEventFields;
    public string InterfaceConfig;

    public bool Reportable = false;
    public bool ReportFromMobile = true;
    public bool ReportFromWeb = true;
    public bool Editable = false;

    public int Order = 0;
    public int FlowCount = 0;

    public override string ToString()
    {
        return Name;
    }
}

/// <summary>
/// A plain record that pairs an event with a child event, each with its ID and table name.
/// </summary>
public class EventRelation
{
    public int ID = 0;
    public string EventName;
    public string EventID;
    public string EventTable;
    public string ChildName;
    public string ChildID;
    public string ChildTable;
}

public class Group
{
    public int ID = 0;
    public string Name;
    public string Code;
    public int Type = 0;
    public int Level = 0;
    public string Visible;
    public int Order = 0;

    public override string ToString()
    {
        return Name;
    }
}

public class Flow
{
    public int ID = 0;
    public string Name;
    public string Code;
    public string Prefix;

    /// <summary>
    /// Stays null until set by a caller; ToString does not use it.
    /// </summary>
    public FlowExtend Extend = null;
    public int ExtendPageCount = 0;

    public string System;

    public override string ToString()
    {
        // When System is set, the result is "System\Name", for example "S\F"; otherwise just Name.
        return string.IsNullOrEmpty(System) ? Name : string.Format(@"{0}\{1}", System, Name);
    }
}

public class FlowExtend
{
    public int ID = 0;
    public string FlowName;
    public string WebPage;
    public string MobilePage;

    /// <summary>
    /// Defaults to DoNothing, the zero value of the enum.
    /// </summary>
    public FlowEndBehavior FlowEndBehavior = FlowEndBehavior.DoNothing;

    public string InterfaceConfig;

    public bool UseFixedCodingRule;
}

public class FlowNode
{
    public int ID = 0;
    public string Name;
    public string FlowName;
    public int FlowID = 0;
    public int Type = 0;
    public int Order = 0;

    public FlowNodeExtend Extend = null;
    public int ExtendPageCount = 0;

    public override string ToString()
    {
        return Name;
    }
}

public class FlowNodeExtend
{
    public int ID = 0;
    public string FlowName;
    public string NodeName;

    public string Handover;
    public string NodeType;

    public string TableName;
    public string Fields;

    public bool EditableLater = false;
    public bool Rollbackable = false;

    public string WebPage;
    public string MobilePage;
    public string PageParam;
    public string RollbackNode;
    public string FeedbackName;
    public bool FeedbackToEvent;
}

/// <summary>
/// One extra page entry for a flow node, with separate label, page and parameter for web and for
/// mobile, ordered by Order.
/// </summary>
public class FlowNodeExtendPage
{
    public int ID = 0;
    public string FlowName;
    public string NodeName;
    public string WebLabel;
    public string WebPage;
    public string WebParam;
    public string MobileLabel;
    public string MobilePage;
    public string MobileParam;
    public int Order;
}

public class FlowTimer
{
    public int ID = 0;
    public string Name;
    public string FlowName;
    public string StartNode;
    public string EndNode;
    public int TimeLimit;
    public string TimeLimitField;
    public string TimeoutField;
}

public class EventFlow
{
    public int ID = 0;
    public string BusinessType;
    public string EventName;
    public string FlowName;
    public string FlowRoles;
    public int Order;
}

/// <summary>
/// Owns its views and filters. Both lists are read-only references but their contents can change,
/// so code that adds straight to them bypasses the duplicate check and the sort.
/// </summary>
public class Report : ICloneable
{
    public static readonly string DefaultViewName = "(属性视图)";

    public int ID = 0;
    public string Name;
    public string Group;

    public string ExportTmpl;
    public string WebTmpl;

    public ReportView DefaultView;
    public readonly List<ReportView> Views = new List<ReportView>();
    public readonly List<ReportFilter> Filters = new List<ReportFilter>();

    public int Order = 0;

    /// <summary>
    /// The default view is built here while Name is still null, so its ReportName stays null even
    /// after Name is set later. It is not placed in Views.
    /// </summary>
    public Report()
    {
        DefaultView = CreateView();
        DefaultView.Name = DefaultViewName;
    }
    /// <summary>
    /// The new view is not added to Views. Its ReportName is copied now, so it does not follow
    /// later changes to Name.
    /// </summary>
    public ReportView CreateView()
    {
        ReportView view = new ReportView();
        view.ReportName = this.Name;
        return view;
    }
    public ReportView AddView(ReportView view)
    {
        // The duplicate test uses IndexOf, which relies on ReportView's default reference
        // equality. Two distinct views with the same name are both accepted.
        if (Views.IndexOf(view) >= 0) throw new InvalidOperationException("重复插入");
        Views.Add(view);
        // Re-sorting after each add keeps Views in name order, so a view's position changes as
        // others are added.
        SortViews();
        return view;
    }
    public ReportView GetView(string viewName)
    {
        foreach (ReportView view in Views)
        {
            // Exact, case-sensitive match; the first view with that name wins. A null viewName
            // matches a view named "" and the reverse.
            if (Utilties.CompareString(viewName, view.Name) == 0)
                return view;
        }
        return null;
    }
    public bool RemoveView(string viewName)
    {
        foreach (ReportView view in Views)
        {
            if (Utilties.CompareString(viewName, view.Name) == 0)
            {
                // Returning right after Remove is what keeps the foreach valid. Continuing to
                // enumerate a list after changing it would throw InvalidOperationException.
                Views.Remove(view);
                return true;
            }
        }
        return false;
    }
    static int ComparView(ReportView x, ReportView y)
    {
        return Utilties.CompareString(x.Name, y.Name);
    }
    public void SortViews()
    {
        Views.Sort(ComparView);
    }

    public ReportFilter CreateFilter()
    {
        ReportFilter filter = new ReportFilter();
        filter.ReportName = this.Name;
        return filter;
    }
    public ReportFilter AddFilter(ReportFilter filter)
    {
        // Same reference-based duplicate check as AddView; filters with equal names are allowed.
        if (Filters.IndexOf(filter) >= 0) throw new InvalidOperationException("重复插入");
        Filters.Add(filter);
        SortFilters();
        return filter;
    }
    public ReportFilter GetFilter(string filterName)
    {
        foreach (ReportFilter filter in Filters)
        {
            if (Utilties.CompareString(filterName, filter.Name) == 0)
                return filter;
        }
        return null;
    }
    public bool RemoveFilter(string filterName)
    {
        foreach (ReportFilter filter in Filters)
        {
            if (Utilties.CompareString(filterName, filter.Name) == 0)
            {
                Filters.Remove(filter);
                return true;
            }
        }
        return false;
    }
    static int CompareFilter(ReportFilter x, ReportFilter y)
    {
        return Utilties.CompareString(x.Name, y.Name);
    }
    public void SortFilters()
    {
        Filters.Sort(CompareFilter);
    }

    /// <summary>
    /// Deep copy: each view and filter is cloned and added in the source's current order without
    /// re-sorting. The copy's DefaultView is the fresh one built by its constructor, not a clone of
    /// this report's DefaultView.
    /// </summary>
    public Report Clone()
    {
        Report dst = new Report();
        dst.ID = ID;
        dst.Name = Name;
        dst.Group = Group;
        dst.ExportTmpl = ExportTmpl;
        dst.WebTmpl = WebTmpl;
        dst.Order = Order;
        foreach (ReportView view in Views)
            dst.Views.Add(view.Clone());
        foreach (ReportFilter filter in Filters)
            dst.Filters.Add(filter.Clone());
        return dst;
    }
    object ICloneable.Clone() { return this.Clone(); }
}

/// <summary>
/// Express is a filter text in which each {name} placeholder stands for a clause; Clauses holds the
/// matching ReportViewClause settings.
/// </summary>
public class ReportView : ICloneable
{
    public string Name;
    public string ReportName;
    public string Express;

    /// <summary>
    /// Parsed again on each read, so it always reflects the current Express.
    /// </summary>
    public string[] NeededClauses
    {
        get
        {
            return ParseClauses(Express);
        }
    }
    /// <summary>
    /// Removes every exact "{name}" occurrence of each parsed clause name. "A {x} B" becomes "A
    /// B", with both spaces kept. Braces that ParseClauses skips, such as "{ x}", stay in place. A
    /// null Express returns null.
    /// </summary>
    public string PureExpress
    {
        get
        {
            string result = Express;
            foreach (string clause in ParseClauses(result))
                result = result.Replace(string.Format("{{{0}}}", clause), "");
            return result;
        }
    }
    /// <summary>
    /// Scans for '{' followed by a non-space, non-'{' character, then takes the text up to the next
    /// '}'. If more '{' appear before that '}', the last one is used, so the innermost name wins:
    /// "{a{b}" yields "b". "{{y}}" yields "y" because the first brace is skipped. Names are
    /// trimmed; empty names are dropped; repeats are kept once, compared case-sensitively, in
    /// first-seen order. "{a} {b} {a} { c} {}" gives ["a","b"].
    /// </summary>
    public static string[] ParseClauses(string express)
    {
        List<string> clauses = new List<string>();
        int i = 0;
        if (string.IsNullOrEmpty(express)) return clauses.ToArray();
        for (; ; )
        {
            // Moves i to just past the next '{'. When none is found, IndexOf returns -1, i becomes
            // 0 and the loop ends.
            i = express.IndexOf('{', i) + 1;
            if (i < 1) break;
            // A '{' at the very end leaves i equal to Length. The character tests are skipped, and
            // the IndexOf below returns -1, which ends the scan.
            if (i < express.Length)
            {
                if (char.IsWhiteSpace(express[i])) continue;
                if (express[i] == '{') continue;
            }
            // An unclosed brace with no '}' anywhere after it stops the scan, and any later
            // placeholders are not reported.
            int j = express.IndexOf('}', i);
            if (j < 0) break;
            int i2 = express.IndexOf('{', i) + 1;
            while (i2 > 0 && i2 < j)
            {
                i = i2;
                i2 = express.IndexOf('{', i) + 1;
            }
            string name = express.Substring(i, j - i).Trim();
            // Scanning resumes after the closing brace, so text inside a name is never rescanned.
            i = j + 1;
            if (string.IsNullOrEmpty(name)) continue;
            if (!clauses.Contains(name))
                clauses.Add(name);
        }
        return clauses.ToArray();
    }

    public readonly List<ReportViewClause> Clauses = new List<ReportViewClause>();

    /// <summary>
    /// Does not check for an existing clause with this name. ReportName and ViewName are copied
    /// from the view as it is now.
    /// </summary>
    public ReportViewClause AddClause(string clauseName)
    {
        ReportViewClause clause = new ReportViewClause();
        clause.Name = clauseName;
        clause.ReportName = ReportName;
        clause.ViewName = Name;
        Clauses.Add(clause);
        SortClauses();
        return clause;
    }
    public ReportViewClause GetClause(string clauseName)
    {
        foreach (ReportViewClause clause in Clauses)
        {
            if (Utilties.CompareString(clauseName, clause.Name) == 0)
                return clause;
        }
        return null;
    }
    public bool RemoveClause(string clauseName)
    {
        foreach (ReportViewClause clause in Clauses)
        {
            if (Utilties.CompareString(clauseName, clause.Name) == 0)
            {
                Clauses.Remove(clause);
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Fails, changing nothing, when newName already exists or oldName is not found. The clause
    /// keeps its place in the list, so the list order is not updated for the new name.
    /// </summary>
    public bool RenameClause(string oldName, string newName)
    {
        if (oldName == newName) return true;
        if (this.GetClause(newName) != null) return false;
        ReportViewClause clause = this.GetClause(oldName);
        if (clause == null) return false;
        clause.Name = newName;
        return true;
    }
    static int CompareClause(ReportViewClause x, ReportViewClause y)
    {
        return Utilties.CompareString(x.Name, y.Name);
    }
    public void SortClauses()
    {
        Clauses.Sort(CompareClause);
    }
    /// <summary>
    /// Brings Clauses in line with Express. It first adds an empty clause for each needed name that
    /// is missing. Then it drops clauses no longer named in Express if they are empty, or all of
    /// them when removeExtra is true. With Express "{a}" and clauses a, b (empty) and c (FilterName
    /// set), the default removes b only and removeExtra removes b and c. Returns the needed names.
    /// </summary>
    public string[] ArrangeClauses(bool removeExtra = false)
    {
        string[] needed = this.NeededClauses;
        foreach (string name in needed)
        {
            if (this.GetClause(name) == null)
                AddClause(name);
        }
        // Removals are collected first because removing from Clauses inside the foreach would
        // break the enumeration.
        List<ReportViewClause> extras = new List<ReportViewClause>();
        foreach (ReportViewClause clause in Clauses)
        {
            bool in_needed = false;
            foreach (string name in needed)
            {
                if (Utilties.CompareString(name, clause.Name) == 0)
                    in_needed = true;
            }
            if (!in_needed)
            {
                if (removeExtra || clause.IsEmpty())
                {
                    extras.Add(clause);
                }
            }
        }
        foreach (ReportViewClause clause in extras)
            Clauses.Remove(clause);
        return needed;
    }
    public ReportView Clone()
    {
        ReportView dst = new ReportView();
        dst.Name = Name;
        dst.ReportName = ReportName;
        dst.Express = Express;
        foreach (ReportViewClause clause in Clauses)
            dst.Clauses.Add(clause.Clone());
        return dst;
    }
    object ICloneable.Clone() { return this.Clone(); }
}

public class ReportViewClause : ICloneable
{
    public string Name;

    public string ReportName;
    public string ViewName;
    public string FilterName;
    public int ParamIndex = 0;
    public string Express;

    /// <summary>
    /// A clause with neither a filter nor an expression has nothing to contribute; ArrangeClauses
    /// drops such clauses when Express no longer uses them.
    /// </summary>
    public bool IsEmpty()
    {
        if (string.IsNullOrEmpty(this.FilterName) && string.IsNullOrEmpty(this.Express))
            return true;
        return false;
    }

    public ReportViewClause Clone()
    {
        ReportViewClause dst = new ReportViewClause();
        dst.Name = Name;
        dst.ReportName = ReportName;
        dst.ViewName = ViewName;
        dst.FilterName = FilterName;
        dst.ParamIndex = ParamIndex;
        dst.Express = Express;
        return dst;
    }
    object ICloneable.Clone() { return this.Clone(); }
}

public class ReportFilter : ICloneable
{
    public string Name;
    public string ReportName;
    public string Alias;
    public string Shape;
    public string Unit;
    /// <summary>
    /// Default width used for a newly created filter.
    /// </summary>
    public int Span = 6;
    public string Config;
    public string Preset;
    public override string ToString()
    {
        // Unlike Field, returns Alias whenever it is non-empty, even if it equals Name.
        return (string.IsNullOrEmpty(Alias)) ? Name : Alias;
    }
    /// <summary>
    /// Copies every field; strings are immutable, so the copy shares nothing that can change.
    /// </summary>
    public ReportFilter Clone()
    {
        ReportFilter dst = new ReportFilter();
        dst.Name = Name;
        dst.ReportName = ReportName;
        dst.Alias = Alias;
        dst.Shape = Shape;
        dst.Unit = Unit;
        dst.Span = Span;
        dst.Config = Config;
        dst.Preset = Preset;
        return dst;
    }
    object ICloneable.Clone() { return this.Clone(); }
}

public class Ledger
{
    public int ID;
    public string Name;
    public string Type;
    public string TableName;
    public string Parents;
    public string Fields;
    public string ListFields;
    public string GisLayer;
    public string GisFilter;
}

public class Curing
{
    public int ID;
    public string Name;
    public string Code;
    public string Types;
    public string RelativeEvents;

    public string LedgerTable;
    public string LedgerFields;
    public string LedgerListFields;
    public bool LedgerAddable;
    public bool LedgerEditable;
    public bool LedgerEditableForMobile;
    public bool LedgerFromGis;
    public string LedgerGisLayer;
    public string LedgerGisFilter;
    public bool LedgerGisPatitionable;

    public string TaskTable;
    public string TaskFields;
    public string TaskListFields;
    public string TaskReviewFields;
    public string TaskMobileFields;
    public int TaskAutoDispatch;
    public bool TaskDelayAllowed;
    public int TaskDelayDays;
    public bool TaskRollbackable;
    public int TaskCycle;
    public string TaskRoles;

    public bool AddToGasStopList;
    public bool AddToSupplyList;
    public bool AddToMaterialList;

    public string Roles;

    public string BaseTimeField;
}

public class Feedback
{
    public int ID;
    public string Name;
    public string TableName;

    public string FilterField;
    public string FilterValue;

    public string IncludeFields;
    public string ExcludeFields;

    public string WebListFields;
    public string MobileListFields;
    public string ExceptionValue;

    public string EventName;
    public string EventFields;
    public string TypeCode;
    public string EquipmentName;
    public string PartName;
    public string ContentText;

    public string Cycle;
}

/// <summary>
/// DestTable null means the table is absent on the destination side. The Diff and Miss lists are
/// filled by whoever compares the two sides.
/// </summary>
public class SyncPair
{
    public string TableName;
    public Table SrcTable;
    public DbTable SrcDbTable;
    public List<Field> SrcFields;

    public Table DestTable;
    public DbTable DestDbTable;
    public List<Field> DestFields;

    public bool NeedSync = false;
    public SyncDiffType DiffType = SyncDiffType.None;
    public List<DbColumn> DiffDbColumns = new List<DbColumn>();
    public List<DbColumn> DiffLengthDbColumns = new List<DbColumn>();
    public List<DbColumn> MissDbColumns = new List<DbColumn>();
    public List<Field> DiffFields = new List<Field>();
    public List<Field> MissFields = new List<Field>();
    public List<Field> ExtraFields = new List<Field>();
    public List<Field> DiffOrderFields = new List<Field>();

    /// <summary>
    /// The branches are checked in order. A missing DestTable reports MISS whatever DiffType says.
    /// A DIFF line prints DiffType through the flags enum, for example "MissDbColumn,
    /// DiffFieldInfo".
    /// </summary>
    public override string ToString()
    {
        if (this.DestTable == null)
        {
            return string.Format("*MISS* [{0}]", this.SrcTable);
        }
        else if (this.DiffType == SyncDiffType.None)
        {
            return string.Format("*SAME* [{0}]", this.SrcTable);
        }
        else
        {
            return string.Format("*DIFF* [{0}], [{1}], DIFF [{2}], MISS [{3}], EXTRA [{4}]",
                this.SrcTable, this.DiffType, this.DiffFields.Count, this.MissFields.Count, this.ExtraFields.Count);
        }
    }
}

public static class AppRegistry
{
    /// <summary>
    /// Cached after first use; the same key object is returned for the life of the process.
    /// </summary>
    static Microsoft.Win32.RegistryKey _root = null;
    public static Microsoft.Win32.RegistryKey Root
    {
        get
        {
            if (_root == null)
            {
                string path = string.Format("Software\\{0}\\{1}",
                    System.Windows.Forms.Application.CompanyName,
                    System.Windows.Forms.Application.ProductName);
                // CreateSubKey opens the key if it exists and creates it otherwise, giving a
                // writable key under HKEY_CURRENT_USER named from the application's company and
                // product names.
                _root = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(path);
            }
            return _root;
        }
    }

    /// <summary>
    /// 记住的密码以当前用户的数据保护加密后存入注册表
    /// </summary>
    public static byte[] Protect(string password)
    {
        // Without extra entropy, only the same Windows user can decrypt the result, through
        // Unprotect.
        return System.Security.Cryptography.ProtectedData.Protect(System.Text.Encoding.UTF8.GetBytes(password),
            null, System.Security.Cryptography.DataProtectionScope.CurrentUser);
    }

    /// <summary>
    /// 注册表中的密码: 加密的字节解密, 无法解密时为空; 其他值 (默认值) 原样返回
    /// </summary>
    public static string Unprotect(object value)
    {
        byte[] data = value as byte[];
        // A null value goes through Convert.ToString and comes back as "".
        if (data == null) return Convert.ToString(value);
        try
        {
            return System.Text.Encoding.UTF8.GetString(System.Security.Cryptography.ProtectedData.Unprotect(data,
                null, System.Security.Cryptography.DataProtectionScope.CurrentUser));
        }
        catch (System.Security.Cryptography.CryptographicException)
        {
            return "";
        }
    }
}
/// <summary>
/// Holds one saved SQL Server login, together with whether to remember the password and a
/// timestamp.
/// </summary>
public class ConnectionContent
{
    public string DataSource;
    public string UserID;
    public string Password;
    public string InitialCatalog;

    public bool Remember;
    public DateTime Time;

    public string ConnectionString
    {
        get
        {
            // The builder quotes and escapes each value, so a password containing ';' or '='
            // cannot break the connection string.
            return new System.Data.SqlClient.SqlConnectionStringBuilder
            {
                DataSource = this.DataSource,
                UserID = this.UserID,
                Password = this.Password,
                InitialCatalog = this.InitialCatalog,
            }.ToString();

        }
    }
    /// <summary>
    /// Display form: "" with no server, the server alone with no database, otherwise
    /// "server\database", for example "srv\db".
    /// </summary>
    public override string ToString()
    {
        if (string.IsNullOrEmpty(this.DataSource))
            return "";
        if (string.IsNullOrEmpty(this.InitialCatalog))
            return this.DataSource;
        return string.Format(@"{0}\{1}", this.DataSource, this.InitialCatalog);
    }
}

/// <summary>
/// Saves a control's Enabled and Visible values when constructed and writes them back on Dispose.
/// Wrapped in a using block, changes made to these two properties inside the block are undone when
/// it exits, even through an exception.
/// </summary>
public class ControlState : IDisposable
{
    System.Windows.Forms.Control _control;
    bool _enabled;
    bool _visible;
    public ControlState(System.Windows.Forms.Control control)
    {
        this._control = control;

        this._enabled = control.Enabled;
        this._visible = control.Visible;
    }

    public void Dispose()
    {
        this._control.Enabled = this._enabled;
        this._control.Visible = this._visible;
    }
}
/// <summary>
/// Values are explicit because the numbers are what get stored.
/// </summary>
public enum FlowEndBehavior
{
    DoNothing = 0,
    CloseEvent = 1,
    ReopenEvent = 2,
    CheckEvent = 3
}

/// <summary>
/// Each member is a separate bit, so several differences combine in one value: MissDbColumn |
/// DiffFieldInfo is 2 + 128 = 130. None (0) means no difference was found.
/// </summary>
[Flags]
public enum SyncDiffType
{
    None = 0,
    MissDbTable = 1,
    MissDbColumn = 2,
    DiffDbColumn = 4,
    DiffDbColumnLength = 8,
    MissTableInfo = 16,
    DiffTableInfo = 32,
    MissFieldInfo = 64,
    DiffFieldInfo = 128,
    ExtraFieldInfo = 256,
    DiffFieldOrder = 512
}
}
