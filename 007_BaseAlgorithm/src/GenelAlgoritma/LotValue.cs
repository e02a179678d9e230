/*
 * Plain holder for one lot: a time span and its quantity.
 */
using System;

namespace GenelAlgoritma
{
    public class LotValue
    {
        public DateTime StartTime;
        public DateTime EndTime;
        public double Quantity;

        public LotValue()
        {

        }
    }
}
