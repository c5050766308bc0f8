/*
 * Provides two fixed string lists, statuses and priorities, filled once in the constructor in the
 * order added.
 */
using System.Collections.Generic;

namespace ZenreTix
{
    public class ListElement
    {
        public List <string> StatuList
        {
            get { return statusList; }
        }
        public List<string> PriorityList
        {
            get { return priorityList; }
        }
        private List<string> statusList = new List<string>();
        private List<string> priorityList = new List<string>();

        /// <summary>
        /// Each instance builds its own lists, and the properties hand out those same lists, so a
        /// caller's changes stay in that instance.
        /// </summary>
        public ListElement()
        {
            // ステータス
            statusList.Add("発生");
            statusList.Add("対応中");
            statusList.Add("完了");
            statusList.Add("放置");

            // 優先度
            priorityList.Add("緊急");
            priorityList.Add("通常");
            priorityList.Add("そのうち");
        }
    }
}
