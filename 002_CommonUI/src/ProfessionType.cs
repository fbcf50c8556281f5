/*
 * Profession categories valued explicitly from 0 (OTHER) to 7 (ZHAOHUAN_DANWEI).
 */
using CommonUI.UI;
using CommonUI.Components;
using CommonUI.Node;
using CommonUI.Nodes;
using CommonUI.Nodes.Components;

public enum ProfessionType
{
    OTHER = 0,
    JINZHAN_ROUDUN = 1,
    JINZHAN_SHUCHU = 2,
    JINZHAN_FUZHU = 3,
    YUANCHENG_FUZHU = 4,
    YUANCHENG_FAXI_SHUCHU = 5,
    YUANCHENG_WULI_SHUCHU = 6,
    ZHAOHUAN_DANWEI = 7 //召唤单位-迫击炮兵
}
