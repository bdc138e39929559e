/*
 * Exposes the task-point conversion scope as a static property over the "TaskPointSelect" value of
 * AppRegistry.Root, with "noFinish" returned when nothing is stored.
 */
using System;

namespace City.CaseManager.服务
{
    /// <summary>
    /// 坐标转换设置，保存在程序的注册表项中。
    /// </summary>
    public static class Setting
    {
        /// <summary>
        /// CIV_PATROL_TASK_POINT 任务点的转换范围："noFinish" 仅转换正在进行及未开始的任务的任务点，"all" 转换全部任务点。
        /// </summary>
        public static string taskPointSelect
        {
            get
            {
                // Whatever text is stored comes back unchecked; FormSetting treats anything but
                // "noFinish" as "all".
                return Convert.ToString(AppRegistry.Root.GetValue("TaskPointSelect", "noFinish"));
            }
            set
            {
                AppRegistry.Root.SetValue("TaskPointSelect", value);
            }
        }
    }
}
