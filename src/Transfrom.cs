/*
 * Converts coordinate data stored as text or numbers in database columns by passing each point
 * through CoordTrans.Convert. QueryTransTasks builds the task list from InnerTasks plus the form
 * fields in 工单表字段配置表 whose shape matches FieldShapeAndTypes, and sets each task's Count from a
 * table row-count query. Execute makes two passes over a task list. The first counts the matching
 * records to get a progress total; the second reads each record over Access.Connection and writes
 * the converted values back through a second connection, with one transaction per record.
 * TransRecord picks a parser by the task's Type string, TransGeometry rewrites the points in
 * place, and the result is serialized back to text. TestMode rolls back every record update, and
 * PendingAbort stops the run between tasks or between records.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Json;

namespace City.CaseManager
{
    #region 表示数据转换任务的辅助类

    /// <summary>
    /// Describes one conversion job: the table, the comma-separated fields to rewrite, how their
    /// text is parsed (Type), the key fields used to address each row, and an optional SQL
    /// condition that is appended with "and".
    /// </summary>
    public class TransTask
    {
        public string Group; // 任务分组
        public string TableName; // 表格名称
        public string FieldName; // 待转换的字段的名字(多个字段使用 "," 分割)
        /// <summary>
        /// Execute handles "xyPair" itself, reading two numeric columns. Any other value is passed
        /// on to TransRecord, which throws for types it does not know.
        /// </summary>
        public string Type; // 待转换的数据格式
        public string Desc; // 此转换任务的简要说明
        /// <summary>
        /// Null or empty means "ID". Several comma-separated key fields are allowed, and each
        /// becomes one "and" term in the update's where clause.
        /// </summary>
        public string PrimaryField; // 非空指定记录的 ID 使用的字段
        public string Clause; // 可选的自定义过滤条件, 例: 'BJ_STATUS = 0'
        /// <summary>
        /// QueryTransTasks stores the whole table's row count here. Execute then overwrites it with
        /// the number of rows where at least one target field is non-null.
        /// </summary>
        public int Count; // 符合转换条件的记录总数, 仅当运行完 Transfrom.QueryTransTasks 或 Transfrom.Execute 之后有效

        /// <summary>
        /// clause and primaryField are optional. Leaving primaryField null makes Execute address
        /// rows by ID.
        /// </summary>
        public TransTask(string group, string tableName, string fieldName, string type, string desc, string clause = null, string primaryField = null)
        {
            this.Group = group;
            this.TableName = tableName;
            this.FieldName = fieldName;
            this.Type = type;
            this.Desc = desc;
            this.Clause = clause;
            this.PrimaryField = primaryField;
        }
    }

    #endregion

    public static class Transfrom
    {
        #region 数据转换内置设置

        /// <summary>
        /// These built-in tasks are placed ahead of the configured ones by QueryTransTasks. The
        /// Type suffix names the separator between several geometries in one field: "geometry*"
        /// splits on '*', "geometry|" splits on '|', and "geometry|*" splits on '|' and then splits
        /// each part on '*'.
        /// </summary>
        public static TransTask[] InnerTasks = new TransTask[]{
            new TransTask("巡检", "CIV_PATROL_AREA", "AreaPolygon, PathPolygon", "geometry|", "巡检分区"),
            new TransTask("巡检", "CIV_PATROL_KEYPOINT", "Geometry", "geometry*", "关键点"),
            new TransTask("巡检", "CIV_PATROL_PLAN_POINT", "Position", "geometry*", "计划点"),
            new TransTask("巡检", "CIV_PATROL_TASK_POINT", "Position, Geom", "geometry|", "任务点"),
            new TransTask("巡检", "EVENTINFO", "PATROLPOSITION", "geometry*", "事件点", primaryField:"EVENT_ID"),
            new TransTask("巡检", "PATROL_EQUIPS", "EQUIP_POS", "geometry|*", "设备点"),
            new TransTask("巡检", "PATROL_FBRESULTS", "FB_VALUE", "geometry*", "反馈点", "FB_DESC = 'POSITION'",primaryField:"FB_RESULTID"),
            new TransTask("巡检", "CallCenter_Feedback", "Position", "geometry*", "热线工单反馈表"),
            new TransTask("巡检", "PATROL_PLANAREA", "AREARANGE", "geometry*", "老版巡检计划分区"),
            new TransTask("巡检", "PATROL_PLANPATH", "PATHRANGE, PATHPOLY", "geometry*", "老版巡检计划路径"),
            new TransTask("巡检", "PATROLPOSITON", "PATROLPOSITION", "geometry*", "人员实时位置表",primaryField:"PATROLERID"),
            new TransTask("巡检", "PATROLSTATISTICS", "前一坐标", "geometry*", "巡线里程统计表"),

            new TransTask("BS", "DYNAMICPAINTING", "GRAPHICS", "graphics", "动态标绘"),
        };

        /// <summary>
        /// Each entry is "shape|type". The part before '|' is matched against the 形态 column of
        /// 工单表字段配置表, and the part after it becomes the Type of every matching field. For example,
        /// "坐标控件|geometry*" yields tasks of type geometry* grouped under 坐标控件.
        /// </summary>
        public static string[] FieldShapeAndTypes = new string[]{
            "设备选择|geometry*",
            "坐标控件|geometry*",
            "区域控件|geometry*",
            "路径控件|geometry*"
        };

        #endregion

        #region 数据转换目标

        public static bool TestMode = false; // 测试模式下在完成所有数据转化后自动回滚
        /// <summary>
        /// Execute clears this flag when it starts, so an abort request only counts if it is set
        /// after Execute has begun.
        /// </summary>
        public static bool PendingAbort = false; // 指定是否要中断数据转换操作

        #endregion

        #region 查询待转换数据项信息

        /// <summary>
        /// Returns InnerTasks plus one task per configured form field. Only tasks whose table
        /// appears in the system row-count query are kept, and each kept task's Count is set to
        /// that table's row count.
        /// </summary>
        public static List<TransTask> QueryTransTasks()
        {
            List<TransTask> list = new List<TransTask>();
            list.AddRange(InnerTasks);

            // 从数据库表格和字段中容纳待转换数据项

            // 运行过程中对 Access.Connection 的状态造成较大影响, 必须要使用独立的数据库连接以供此函数内部使用
            using (SqlCommand command = Access.Connection.CreateCommand())
            {
                // The join on information_schema.columns keeps only configuration rows whose table
                // and column both exist, so fields that are configured but absent from the schema
                // never become tasks. Results come back in 显示顺序 order.
                command.CommandText = @"select 工单表字段配置表.表名, 工单表字段配置表.字段名 from 工单表字段配置表
  join information_schema.columns on 工单表字段配置表.表名 = information_schema.columns.TABLE_NAME and 工单表字段配置表.字段名 = information_schema.columns.COLUMN_NAME
where 工单表字段配置表.形态 = @形态
order by 工单表字段配置表.显示顺序
";
                // The parameter is created once and only its value changes, so the same command
                // runs once for each FieldShapeAndTypes entry.
                SqlParameter param = command.Parameters.AddWithValue("@形态", "");

                foreach (string fieldShapeAndType in FieldShapeAndTypes)
                {
                    // For "设备选择|geometry*", shape is 设备选择 and type is geometry*.
                    string shape = fieldShapeAndType.Split('|')[0];
                    string type = fieldShapeAndType.Split('|')[1];

                    param.Value = shape;
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Configured tasks get the shape as their group and an empty
                            // description. A field listed under several shapes produces several
                            // tasks.
                            list.Add(new TransTask(shape, Convert.ToString(reader["表名"]), Convert.ToString(reader["字段名"]), type, ""));
                        }
                    }
                }
            }

            // 删除空表
            Dictionary<string, int> tableRowCount = new Dictionary<string, int>();

            // Rows of sysindexes with indid < 2 are the heap or the clustered index of a table.
            // Together with xType 'U', this yields each user table once, with its row count.
            using (SqlCommand command = Access.Connection.CreateCommand())
            {
                command.CommandText = "SELECT object_name(i.id) Name, rows\n";
                command.CommandText += "FROM sysindexes i INNER JOIN sysObjects o\n";
                command.CommandText += "  ON (o.id = i.id AND o.xType = 'U ')\n";
                command.CommandText += "WHERE indid < 2\n";
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // 小心溢出(还好现在做项目还没有超过 2Gb 的表格)
                        tableRowCount.Add(Convert.ToString(reader["Name"]).ToUpper(), Convert.ToInt32(reader["rows"]));
                    }
                }
            }

            // Tasks to drop are collected first and removed afterwards, because a List cannot be
            // modified while it is being enumerated.
            List<TransTask> emptyTasks = new List<TransTask>();
            foreach (TransTask task in list)
            {
                // Table names are compared in upper case, so a task's casing need not match the
                // catalog. A task whose table is not found in the catalog is dropped.
                if (!tableRowCount.ContainsKey(task.TableName.ToUpper()))
                {
                    emptyTasks.Add(task);
                }
                else
                    task.Count = tableRowCount[task.TableName.ToUpper()];
            }

            foreach (TransTask emptyTask in emptyTasks)
                list.Remove(emptyTask);

            // InnerTasks come first, then the configured fields, ordered by shape and then by
            // display order.
            return list;
        }

        #endregion

        #region 转换坐标操作

        /// <summary>
        /// Counts the records each task will touch to get a progress total, then reads each task's
        /// records and updates them one at a time. Progress goes to cbProgress in thousandths
        /// (0–1000) of the total, per-record failures go to errorWriter, and per-table timings go
        /// to logWriter. Returns false when PendingAbort is seen before a task starts. An abort
        /// during a task only ends that task's read loop, so an abort during the last task still
        /// returns true.
        /// </summary>
        public static bool Execute(List<TransTask> tasks, Action<string> cbStatus, Action<int> cbProgress, System.IO.TextWriter errorWriter, System.IO.TextWriter logWriter)
        {
            // Cleared here so that an abort request left over from an earlier run does not stop
            // this one.
            Transfrom.PendingAbort = false;

            // 统计需要转换数据的总条目数, 以便之后统计进度
            using (SqlCommand queryCommand = Access.Connection.CreateCommand()) //为 Access.Connection 创建新的 sqlcommand 因为dataread 读取的时候连接被读取 没有办法更新数据 
            {
                // A timeout of 0 removes the time limit, because the counting and reading queries
                // scan whole tables.
                queryCommand.CommandTimeout = 0;

                cbStatus("正在准备转换...");
                int totalCount = 0;
                foreach (TransTask task in tasks)
                {
                    if (PendingAbort)
                        return false;

                    // Both passes build the key and field lists the same way. For example,
                    // FieldName "AreaPolygon, PathPolygon" becomes [AreaPolygon, PathPolygon]
                    // after trimming.
                    string primaryField = task.PrimaryField;
                    if (string.IsNullOrEmpty(primaryField))
                        primaryField = "ID";

                    List<string> primaryFieldList = new List<string>();
                    foreach (string name in primaryField.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                        primaryFieldList.Add(name.Trim());

                    List<string> fieldList = new List<string>();
                    foreach (string name in task.FieldName.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                        fieldList.Add(name.Trim());

                    // A row is counted if any target field is non-null, because the clauses are
                    // joined with or, for example "(Position is not null) or (Geom is not null)".
                    List<string> clause = new List<string>();
                    foreach (string name in fieldList)
                        clause.Add(string.Format("({0} is not null)", name));

                    string join = "";
                    //新的任务点表 需要 过滤数据
                    if ("CIV_PATROL_TASK_POINT" == task.TableName.ToUpper())
                    {
                        // The inner join drops points whose TaskID matches no CIV_PATROL_TASK row.
                        // The read below uses the same join, so its rows match this count.
                        join=" join [CIV_PATROL_TASK] on CIV_PATROL_TASK_POINT.[TaskID]=CIV_PATROL_TASK.ID ";
                    }
                   // with(nolock) reads without shared locks, so the count may include uncommitted
                   // rows.
                   queryCommand.CommandText = string.Format("select count(0) from " + task.TableName +" with(nolock) "+ join + "  where ({0})", string.Join(" or ", clause.ToArray()));
                    
                    // task.Clause is appended after the or-group. That group is in parentheses, so
                    // the "and" applies to the whole group.
                    if (!string.IsNullOrEmpty(task.Clause))
                        queryCommand.CommandText = queryCommand.CommandText + " and " + task.Clause;
                    //新的任务点表 需要 过滤未开始或正在进行中的巡检任务
                    if ("CIV_PATROL_TASK_POINT" == task.TableName.ToUpper() && 服务.Setting.taskPointSelect == "noFinish")
                    {
                        // With taskPointSelect set to "noFinish", only rows are kept whose
                        // StartTime–EndTime window contains now or starts later, and whose IsExist
                        // is 1.
                        queryCommand.CommandText += " and (((getdate() between [StartTime] and [EndTime]) or ([StartTime]>getdate())) and [IsExist]=1)";
                    }
                    // Progress is measured against this matching-row count, not the table row
                    // count that QueryTransTasks stored.
                    task.Count = Convert.ToInt32(queryCommand.ExecuteScalar());
                    totalCount += task.Count;
                }

                // 进行坐标转换操作
                string firstError = "";
                // Advances by one for each record read. When a task is skipped, it advances by
                // that task's whole Count instead.
                int finishedCount = 0;
                foreach (TransTask task in tasks)
                {
                    if (PendingAbort)
                        return false;

                    cbStatus(string.Format("正在转换 [{0}], 字段 {1}...", task.TableName, task.FieldName));

                    string primaryField = task.PrimaryField;
                    if (string.IsNullOrEmpty(primaryField))
                        primaryField = "ID";

                    List<string> primaryFieldList = new List<string>();
                    foreach (string name in primaryField.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                        primaryFieldList.Add(name.Trim());

                    List<string> fieldList = new List<string>();
                    foreach (string name in task.FieldName.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                        fieldList.Add(name.Trim());

                    List<string> clause = new List<string>();
                    foreach (string name in fieldList)
                        clause.Add(string.Format("({0} is not null)", name));

                    // An xyPair task needs exactly two fields, x then y. Otherwise the whole task
                    // is skipped: its count is added to the progress and one error line is
                    // written.
                    if (task.Type == "xyPair" && fieldList.Count != 2)
                    {
                        finishedCount += task.Count;
                        // For example, 250 records finished of a total of 1000 reports 250.
                        // Multiplying by 1000 before the integer division keeps the precision.
                        cbProgress((finishedCount * 1000) / totalCount);

                        errorWriter.WriteLine(string.Format("{0}({1}): {2}", task.TableName, string.Join(", ", fieldList.ToArray()), "字段数不为 2, 无法确定 x,y 坐标字段"));
                        continue;
                    }

                    // Each task opens one update connection through Access.OpenConnection, uses it
                    // for all of that task's per-record transactions, and disposes it when the
                    // task ends.
                    using (SqlConnection updateConnection = Access.OpenConnection()) // 为更新动作开辟新连接
                    {
                        string join = "";
                        //新的任务点表 需要 过滤数据
                        if ("CIV_PATROL_TASK_POINT" == task.TableName.ToUpper())
                        {
                            join = " join [CIV_PATROL_TASK] on CIV_PATROL_TASK_POINT.[TaskID]=CIV_PATROL_TASK.ID ";
                        }

                        // The key column is qualified with the table name so that it stays
                        // unambiguous when the CIV_PATROL_TASK join adds columns. For EVENTINFO
                        // this gives "select EVENTINFO.EVENT_ID, PATROLPOSITION from EVENTINFO
                        // with(nolock)  where ((PATROLPOSITION is not null))".
                        queryCommand.CommandText = string.Format("select " + task.TableName + ".{0}, {1} from " + task.TableName +" with(nolock) "+ join + " where ({2})", primaryField, string.Join(", ", fieldList.ToArray()), string.Join(" or ", clause.ToArray()));
                        if (!string.IsNullOrEmpty(task.Clause))
                            queryCommand.CommandText = queryCommand.CommandText + " and " + task.Clause;
                        //新的任务点表 需要 过滤未开始或正在进行中的巡检任务
                        if ("CIV_PATROL_TASK_POINT" == task.TableName.ToUpper() && 服务.Setting.taskPointSelect == "noFinish")
                        {
                            // Same filter as in the counting pass, so the rows read match the rows
                            // counted.
                            queryCommand.CommandText += " and (((getdate() between [StartTime] and [EndTime]) or ([StartTime]>getdate())) and [IsExist]=1)";
                        }
                        using (SqlDataReader reader = queryCommand.ExecuteReader())
                        {
                            // The timing covers the whole read-and-update loop for this table and
                            // feeds the log line written after it.
                            Stopwatch stopwatch = Stopwatch.StartNew();
                            int totalSeqCount = 0;
                            int successSeqCount = 0;

                            while (reader.Read())
                            {
                                // Abort is checked for each record. Breaking out here still writes
                                // this table's log line.
                                if (PendingAbort)
                                {
                                    break;
                                }
                                

                                // totalSeqCount counts every row read, including skipped and
                                // failed ones. successSeqCount counts only rows whose single-row
                                // update went through.
                                totalSeqCount++;
                                finishedCount++;

                                cbProgress((finishedCount * 1000) / totalCount);

                                // dict holds the row's key values for the where clause. newDict
                                // holds the value to write back for each field.
                                Dictionary<string, object> dict = new Dictionary<string, object>();
                                Dictionary<string, object> newDict = new Dictionary<string, object>();

                                foreach (string name in primaryFieldList)
                                    dict.Add(name, reader[name]);

                                List<string> primaryClause = new List<string>();
                                foreach (string name in primaryFieldList)
                                    primaryClause.Add(string.Format("{0}={1}", name, Convert.ToString(dict[name])));
                                // Identifies the row in error messages, for example "EVENT_ID=42",
                                // or "A=1,B=2" when there are several keys.
                                string recordKey = string.Join(",", primaryClause.ToArray());

                                // A row where both columns are null passes through with nothing
                                // converted. A row where only one of them is null is reported as
                                // an error.
                                if (task.Type == "xyPair")
                                {
                                    try
                                    {
                                        object rValue0 = reader[fieldList[0]];
                                        object rValue1 = reader[fieldList[1]];

                                        // 不能有一个为 null 或 空
                                        if (rValue0 != DBNull.Value || rValue1 != DBNull.Value)
                                        {
                                            // This line is reached only when at least one value is
                                            // non-null, so it rejects exactly the case where one
                                            // of the two is null.
                                            if (rValue0 == DBNull.Value || rValue1 == DBNull.Value)
                                                throw new Exception(string.Format("({0}, {1}) 两个字段值其中一个为空", fieldList[0], fieldList[1]));

                                            double x = Convert.ToDouble(rValue0);
                                            double y = Convert.ToDouble(rValue1);

                                            // 以避免将原点 0,0 映射为非原点造成浪费
                                            if (x == 0 && y == 0)
                                            {
                                                // continue skips both the update and the success
                                                // count for this row, so 0,0 stays in place.
                                                continue;
                                            }

                                            // CoordTrans.Convert writes the new pair back into x
                                            // and y, which are then stored under the two field
                                            // names.
                                            CoordTrans.Convert(x, y, out x, out y);

                                            newDict.Add(fieldList[0], x);
                                            newDict.Add(fieldList[1], y);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // The detailed message is logged here. firstError keeps a
                                        // short summary so that the check after both branches logs
                                        // it and skips this record's update.
                                        errorWriter.WriteLine(string.Format("{0},{1}: {2}", task.TableName, recordKey, ex.Message));
                                        firstError = string.Format("{0},{1}: {2}", task.TableName, recordKey, "数据转换失败！");
                                    }
                                }
                                else
                                {
                                      // Each field is converted on its own. An empty or null value
                                      // is kept exactly as read, so the update writes it back
                                      // unchanged.
                                      foreach (string name in fieldList)
                                      {
                                          string value = Convert.ToString(reader[name]);                                          

                                          if (string.IsNullOrEmpty(value)) // 可能是空项, 添加到新的字典项中, 需要复原以便之后 update
                                          {
                                              newDict.Add(name, reader[name]);
                                          }
                                          else
                                          {
                                              try
                                              {
                                                  // TransRecord parses the text by task.Type. For
                                                  // example, "geometry*" converts each '*'-separated
                                                  // JSON geometry.
                                                  newDict.Add(name, TransRecord(task.Type, value));
                                              }
                                              catch (Exception ex)
                                              { 
                                                  // On failure the text read from the field is kept
                                                  // and the error is added to firstError. Any failed
                                                  // field therefore blocks the update of the whole
                                                  // record.
                                                  newDict.Add(name, value);
                                                  firstError += string.Format("{0},{1},{2}={3}: {4}", task.TableName, recordKey, name, value, ex.Message);
                                                  errorWriter.WriteLine(string.Format("{0},{1},{2}={3}: {4}", task.TableName, recordKey, name, value, ex.Message));
                                              }                                              
                                          }                                          
                                      }                                      
                                    // The accumulated field errors are replaced by one summary
                                    // line, because each detail has already been written to
                                    // errorWriter.
                                    if (!string.IsNullOrEmpty(firstError))
                                    {
                                        firstError = string.Format("{0},{1},{2}",task.TableName, recordKey,"数据转换失败！" );
                                    }
                                }
                                    // An error from either branch skips this record's update.
                                    // firstError is then cleared so the next record starts clean.
                                    if (!string.IsNullOrEmpty(firstError))
                                    {                                         
                                        errorWriter.WriteLine(firstError);
                                        firstError = "";
                                        continue;
                                    }
                                
                                // Each record gets its own transaction, so a rollback or failure
                                // affects only that row.
                                using (SqlTransaction transaction = updateConnection.BeginTransaction())
                                {
                                    using (SqlCommand updateCommand = updateConnection.CreateCommand())
                                    {
                                        // For fields Position, Geom and key ID this builds "update
                                        // CIV_PATROL_TASK_POINT set Position = @Position,Geom =
                                        // @Geom where ID = @ID".
                                        List<string> updateClause = new List<string>();
                                        foreach (string name in fieldList)
                                            updateClause.Add(string.Format("{0} = @{0}", name));

                                        List<string> keyClause = new List<string>();
                                        foreach (string name in primaryFieldList)
                                            keyClause.Add(string.Format("{0} = @{0}", name));

                                        updateCommand.CommandTimeout = 0;
                                        updateCommand.Transaction = transaction;
                                        updateCommand.CommandText = string.Format("update {0} set {1} where {2}", task.TableName, string.Join(",", updateClause.ToArray()), string.Join(" and ", keyClause.ToArray()));
                                        // Field parameters take their values from newDict, and key
                                        // parameters take the values read from this row in dict.
                                        foreach (string name in fieldList)
                                            Access.AddSqlParameter(updateCommand, "@" + name, newDict[name]);
                                        foreach (string name in primaryFieldList)
                                            Access.AddSqlParameter(updateCommand, "@" + name, dict[name]);
                                        try
                                        {
                                            // Exactly one affected row is required. Zero rows or
                                            // several rows roll back and log an error, so records
                                            // sharing a duplicate key are never updated together.
                                            int affectedRows = updateCommand.ExecuteNonQuery();
                                            if (affectedRows < 1)
                                            {
                                                errorWriter.WriteLine(string.Format("{0},{1}: 数据更新失败", task.TableName, recordKey));
                                                transaction.Rollback();
                                                continue;
                                            }
                                            else if (affectedRows > 1)
                                            {
                                                errorWriter.WriteLine(string.Format("{0},{1}: 主键存在重复 ({2}), 已回滚此项", task.TableName, recordKey, affectedRows));
                                                transaction.Rollback();
                                                continue;
                                            }
                                            // In TestMode the update runs and its row count is
                                            // checked, but the change is rolled back and nothing
                                            // is saved.
                                            if (TestMode)
                                            {
                                                transaction.Rollback();
                                            }
                                            else
                                            {
                                                transaction.Commit();
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // An exception logs the error and moves on to the next
                                            // record, leaving the uncommitted transaction to its
                                            // using block.
                                            errorWriter.WriteLine(string.Format("{0},{1}: 数据更新失败 - " + ex.Message, task.TableName, recordKey));
                                            continue;
                                        }
                                    }
                                }
                                // Reached only after exactly one row was updated and then
                                // committed, or rolled back in TestMode.
                                successSeqCount++;
                            }

                            stopwatch.Stop();
                            // The average time per record read is rounded to 2 places; with no
                            // records, the total time is shown instead. averageTime is already a
                            // string, so the {4:F3} format in the log line leaves it as it is.
                            string averageTime = (totalSeqCount <= 0) ? stopwatch.Elapsed.TotalMilliseconds.ToString() : Math.Round(stopwatch.Elapsed.TotalMilliseconds / totalSeqCount, 2).ToString();
                            logWriter.WriteLine(string.Format("{0}: 总计 {1}，成功转换 {2}, 总耗时 {3:F3} ms, 平均耗时 {4:F3} ms", task.TableName, totalSeqCount, successSeqCount, stopwatch.Elapsed.TotalMilliseconds, averageTime));
                        }
                    }
                }
                // Also reached when an abort stopped the read loop of the last task.
                return true;
            }
        }
        
        #endregion

        #region 转换单项数据

        /// <summary>
        /// Converts every coordinate of the geometry in place through CoordTrans.Convert and
        /// returns the same object. A point at exactly 0,0 is left unchanged. An envelope converts
        /// its min and max corners as two separate points, a circle converts only its centre, and
        /// any other type throws NotSupportedException.
        /// </summary>
        public static Geometry TransGeometry(Geometry geometry)
        {
            switch (geometry.Type)
            {
                case Geometry.POINT:
                    MapPoint point = geometry as MapPoint;

                    if (point.x != 0 || point.y != 0)
                        CoordTrans.Convert(point.x, point.y, out point.x, out point.y);
                    return point;
                case Geometry.MULTIPOINT:
                    Multipoint multipoint = geometry as Multipoint;

                    // Passing mapPoint's fields as out arguments writes into the point objects
                    // held by the multipoint, so the geometry changes in place.
                    foreach (MapPoint mapPoint in multipoint.points)
                    {
                        if (mapPoint.x != 0 || mapPoint.y != 0)
                            CoordTrans.Convert(mapPoint.x, mapPoint.y, out mapPoint.x, out mapPoint.y);
                    }
                    return multipoint;
                case Geometry.POLYLINE:
                    Polyline polyline = geometry as Polyline;

                    foreach (List<MapPoint> path in polyline.paths)
                    {
                        foreach (MapPoint mapPoint in path)
                        {
                            if (mapPoint.x != 0 || mapPoint.y != 0)
                                CoordTrans.Convert(mapPoint.x, mapPoint.y, out mapPoint.x, out mapPoint.y);
                        }
                    }
                    return polyline;
                case Geometry.POLYGON:
                    Polygon polygon = geometry as Polygon;
                    foreach (List<MapPoint> ring in polygon.rings)
                    {
                        foreach (MapPoint mapPoint in ring)
                        {
                            if (mapPoint.x != 0 || mapPoint.y != 0)
                                CoordTrans.Convert(mapPoint.x, mapPoint.y, out mapPoint.x, out mapPoint.y);
                        }
                    }
                    return polygon;
                case Geometry.ENVELOPE:
                    Extent extent = geometry as Extent;
                    // The extent is skipped only when all four bounds are 0. Otherwise both
                    // corners are converted, even a corner that is 0,0.
                    if (extent.xmin != 0 || extent.ymin != 0 || extent.xmax != 0 || extent.ymax != 0)
                    {
                        CoordTrans.Convert(extent.xmin, extent.ymin, out extent.xmin, out extent.ymin);
                        CoordTrans.Convert(extent.xmax, extent.ymax, out extent.xmax, out extent.ymax);
                    }
                    return extent;
                case Geometry.CIRCLE:
                    Circle circle = geometry as Circle;
                    {
                        // Only the centre's x and y are passed to CoordTrans.Convert; the circle's
                        // other members are left as they are.
                        if (circle.x != 0 || circle.y != 0)
                            CoordTrans.Convert(circle.x, circle.y, out circle.x, out circle.y);
                    }
                    return circle;
            }
            throw new NotSupportedException("不支持的 Geometry 类型: " + geometry.Type);
        }

        /// <summary>
        /// Converts one stored text value according to type and returns the new text; null or empty
        /// input comes back unchanged. The compound geometry types split the text and recurse into
        /// "geometry", which in turn falls back to "x,y" when the text has no '{'. Unknown types
        /// throw, as do malformed x,y values and graphics text that is not an array.
        /// </summary>
        public static string TransRecord(string type, string value)
        {
            if (string.IsNullOrEmpty(value))
                return value;
            switch (type)
            {
                case "geometry":
                    // For example, "120.5,30.2" under type geometry is parsed as an x,y pair
                    // instead of JSON.
                    if (value.IndexOf('{') < 0)
                        return TransRecord("x,y", value); // 预防没有应该为 Geometry 的存放格式而是逗号分隔的 x,y 格式

                    return TransGeometry(Geometry.fromJson(JsonObject.Parse(value))).toJson().ToString();
                case "geometry*":
                    {
                        string sep = "*";
                        List<string> result = new List<string>();
                        // StringSplitOptions.None keeps empty pieces, and TransRecord returns them
                        // unchanged. For example, "a**b" keeps its empty middle part, so every
                        // separator survives the round trip.
                        foreach (string geometryJsonText in value.Split(new string[] { sep }, StringSplitOptions.None))
                            result.Add(TransRecord("geometry", geometryJsonText));
                        return string.Join(sep, result.ToArray());
                    }
                case "geometry|":
                    {
                        string sep = "|";
                        List<string> result = new List<string>();
                        foreach (string geometryJsonText in value.Split(new string[] { sep }, StringSplitOptions.None))
                            result.Add(TransRecord("geometry", geometryJsonText));
                        return string.Join(sep, result.ToArray());
                    }
                // Two levels of splitting: "A*B|C" splits on '|' into "A*B" and "C", and each part
                // is then split on '*' and converted as a geometry.
                case "geometry|*":
                    {
                        string sep = "|";
                        List<string> result = new List<string>();
                        foreach (string geometryJsonText in value.Split(new string[] { sep }, StringSplitOptions.None))
                            result.Add(TransRecord("geometry*", geometryJsonText));
                        return string.Join(sep, result.ToArray());
                    }
                // Each '|'-separated entry is read as comma-separated fields, with x in the second
                // field and y in the third, and it needs at least three commas or it is kept as
                // is. For "t,100,200,s": pos0=1, pos1=5, pos2=9, x=100, y=200.
                case "trace":
                    List<string> newXyPairs = new List<string>();
                    foreach (string xyPair in value.Split(new char[] { '|' }))
                    {
                        if (string.IsNullOrEmpty(xyPair))
                        {
                            newXyPairs.Add(xyPair);
                        }
                        else
                        {
                            int pos0 = xyPair.IndexOf(',', 0);
                            int pos1 = xyPair.IndexOf(',', pos0 + 1);
                            int pos2 = xyPair.IndexOf(',', pos1 + 1);

                            if (pos0 < 0 || pos1 < 0 || pos2 < 0)
                            {
                                newXyPairs.Add(xyPair);
                            }
                            else
                            {
                                double x = double.Parse(xyPair.Substring(pos0 + 1, pos1 - pos0 - 1));
                                double y = double.Parse(xyPair.Substring(pos1 + 1, pos2 - pos1 - 1));

                                // An entry at 0,0 is kept exactly as written.
                                if (x == 0 && y == 0)
                                {
                                    newXyPairs.Add(xyPair);
                                }
                                else
                                {
                                    CoordTrans.Convert(x, y, out x, out y);
                                    // y is replaced first because it lies after x; replacing x
                                    // first would shift pos1 and pos2. All other fields of the
                                    // entry keep their text.
                                    string newXyPair = xyPair.Remove(pos1 + 1, pos2 - pos1 - 1).Insert(pos1 + 1, y.ToString()).Remove(pos0 + 1, pos1 - pos0 - 1).Insert(pos0 + 1, x.ToString());
                                    newXyPairs.Add(newXyPair);
                                }
                            }
                        }
                    }
                    return string.Join("|", newXyPairs.ToArray());
                case "x,y":
                    // Only the first two comma parts are used, and the result is written with the
                    // default double format.
                    string[] XY = value.Split(',');
                    if (XY.Length < 2)
                        throw new NotSupportedException("坐标格式不正确");

                    // double.Parse uses the current culture and throws FormatException on text
                    // that is not numeric.
                    double x0 = double.Parse(XY[0]);
                    double y0 = double.Parse(XY[1]);
                    if (x0 == 0 && y0 == 0)
                    {
                        return value;
                    }

                    CoordTrans.Convert(x0, y0, out x0, out y0);
                    return string.Format("{0},{1}", x0, y0);
                case "graphics":
                    // The value must be a JSON array. Each element that is an object with an
                    // object-valued geometry property gets that geometry converted and replaced;
                    // every other element passes through untouched.
                    JsonProperty propGrapics = JsonProperty.Parse(value);

                    if (!propGrapics.IsArray)
                        throw new NotSupportedException("graphics 类型图元应为 Json 数组");

                    foreach (JsonProperty prop in propGrapics)
                    {
                        if (!prop.IsJsonObject || !prop.HasProperty("geometry") || !prop["geometry"].IsJsonObject)
                            continue;

                        prop["geometry"] = TransGeometry(Geometry.fromJson(prop["geometry"] as JsonObject)).toJson();
                    }
                    return propGrapics.ToString();
            }
            // Reached for any type not handled above, including "xyPair", which Execute handles
            // itself and never passes here.
            throw new NotSupportedException("不支持的图元文本类型");
        }

        #endregion
    }
}
