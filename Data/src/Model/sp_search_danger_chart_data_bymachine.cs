/*
 * One chart point: an int Count for a MachineId and a short Type. It matches the other
 * GetDangerChartData shapes apart from the key.
 */
using System;


namespace Data.Model
{
    public class GetDangerChartDataByMachine
    {
        public GetDangerChartDataByMachine()
        {
        }

        public int MachineId
        {
            get;
            set;
        }

        public short Type
        {
            get;
            set;
        }

        public int Count
        {
            get;
            set;
        }
    }
}
