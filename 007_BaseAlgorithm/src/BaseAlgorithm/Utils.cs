/*
 * Static helpers for a scheduling algorithm: quantity conversion between a product's three
 * quantity units, time conversion to hours, minutes, seconds and milliseconds, run-time pricing
 * per machine type, and scans over schedule-info lists. SimpleSchedule ties much of it together.
 * It prices an operation with GetJobOperationRunTimeForQuantityAsMilliSeconds, cuts setup and run
 * time into the machine's available windows through AddNewScheduleInfo, then asks GetLotValueList
 * for timed lots of the feeding output and records the consumption links. GetLotValueList
 * dispatches by machine type to the GetLotValueListFor* builders, sorts the lots by start and
 * trims consumed ones in ReduceConsuming. CompareValue, using the shared static epsilon, guards
 * most quantity and time tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Dorlevel.Schedule;
using ScheduleDataModel;

namespace BaseAlgorithm
{
    /// <summary>
    /// Every member is static and most are extension methods on the ScheduleDataModel interfaces,
    /// so they read like instance calls on lists, jobs, machines and operations. The class keeps no
    /// state besides the two public static tolerance fields at the end. The two-argument
    /// CompareValue reads cnsCompareEpsilonValue on each call, so reassigning that field changes
    /// every comparison made through that overload.
    /// </summary>
    public static class Utils
    {
        #region Diğer Metotlar

        /// <summary>
        /// Çizelgelenmemiş tüm işleri teslim tarihlerine göre sıralar
        /// </summary>
        public static void SortJobsByDeliveryDate(this ScheduleDataModel.IJobList JobList)
        {
            // The sorting itself, including direction and the handling of ties, is done by the
            // list's own Sort method. This wrapper only supplies the delivery-date criterion and
            // returns nothing.
            JobList.Sort(TJobSortCriteria.jscDeliveryDate);
        }

        /// <summary>
        /// Çizelgelenmemiş tüm işleri toplam işlem sürelerine göre sıralar
        /// </summary>
        public static void SortJobsByRunTime(this ScheduleDataModel.IJobList JobList)
        {
            // Same pattern as the delivery-date wrapper, with the run-time criterion. How a job's
            // run time is totalled for the ordering is decided inside IJobList.Sort.
            JobList.Sort(TJobSortCriteria.jscRuntime);
        }

        /// <summary>
        /// Third sort wrapper, passing the weighted run-time criterion. Like the other two, it
        /// leaves the result in the list's own order and returns nothing.
        /// </summary>
        public static void SortJobsByWeightedRunTime(this ScheduleDataModel.IJobList JobList)
        {
            JobList.Sort(TJobSortCriteria.jscWeightedRunTime);
        }

        /// <summary>
        /// Linear scan by index from 0 to JobCount - 1 that stops at the first job that is present
        /// and not yet scheduled. Null entries are skipped rather than counted as unscheduled. An
        /// empty list, or one holding only nulls, returns false.
        /// </summary>
        public static bool ContainsUnScheduledJob(this IJobList JobList)
        {
            for (int i = 0; i < JobList.JobCount; i++)
            {
                IJob job = JobList.GetJob(i);
                if (job != null && !job.IsScheduled)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Herhangi bir 'miktar' ve 'ölçü birimi' ikilisini ürünün '1. miktar ölçü birimine' göre hesaplar
        /// </summary>
        /// <param name="ep">Ürün</param>
        /// <param name="Quantity">Miktar</param>
        /// <param name="QuantityUnit">Ölçü Birimi</param>
        /// <returns>Çeviri yapıldıktan sonra bulunan miktar</returns>
        public static double ConvertQuUnitToQuUnit1(ScheduleDataModel.IProduct ep, double Quantity, TQuantityUnit QuantityUnit)
        {
            // Everything below runs inside this try. The BaseAlgorithmException thrown for a
            // non-positive numerator is therefore caught by the catch at the end and rethrown
            // wrapped once more. Callers see the generic conversion message, with the specific one
            // as the inner exception.
            try
            {
                switch (QuantityUnit)
                {
                    // A quantity already in unit 1 passes through unchanged.
                    case TQuantityUnit.quQuantityUnit1:
                        {
                            return Quantity;
                        }
                    case TQuantityUnit.quQuantityUnit2:
                        {
                            // Numerator_1 and Denominator_1 link unit 2 to unit 1: the result is
                            // Quantity × Denominator_1 ÷ Numerator_1, evaluated left to right.
                            // With Numerator_1 = 2 and Denominator_1 = 1, 10 in unit 2 becomes 10
                            // × 1 ÷ 2 = 5 in unit 1. Only the numerator is checked because it is
                            // the divisor; a zero denominator simply yields 0.
                            if (ep.Numerator_1 > 0)
                            {
                                return Quantity * ep.Denominator_1 / ep.Numerator_1;
                            }
                            else
                            {
                                throw new BaseAlgorithmException("ep.Numerator_1 nesnesinin değeri 0 dan büyük olmalı", "ConvertQuUnitToQuUnit1");
                            }
                        }
                    case TQuantityUnit.quQuantityUnit3:
                        {
                            // Unit 3 uses the second pair the same way. With Numerator_2 = 4 and
                            // Denominator_2 = 1, 8 in unit 3 becomes 8 × 1 ÷ 4 = 2 in unit 1.
                            if (ep.Numerator_2 > 0)
                            {
                                return Quantity * ep.Denominator_2 / ep.Numerator_2;
                            }
                            else
                            {
                                throw new BaseAlgorithmException("ep.Numerator_2 nesnesinin değeri 0 dan büyük olmalı", "ConvertQuUnitToQuUnit1");
                            }
                        }
                    // Any other unit value is returned unconverted rather than rejected, so an
                    // unexpected enum value counts as unit 1.
                    default:
                        return Quantity;
                }
            }
            catch (Exception ex)
            {
                throw new BaseAlgorithmException("1. Ölçü birimine dönüştürme işleminde hata", "ConvertQuUnitToQuUnit1", ex);
            }
        }

        /// <summary>
        /// Herhangi bir 'miktar' ve 'ölçü birimi' ikilisini ürünün '2. miktar ölçü birimine' göre hesaplar
        /// </summary>
        /// <param name="ep">Ürün</param>
        /// <param name="Quantity">Miktar</param>
        /// <param name="QuantityUnit">Ölçü Birimi</param>
        /// <returns>Çeviri yapıldıktan sonra bulunan miktar</returns>
        public static double ConvertQuUnitToQuUnit2(ScheduleDataModel.IProduct ep, double Quantity, TQuantityUnit QuantityUnit)
        {
            // Same wrapping rule as ConvertQuUnitToQuUnit1: inner BaseAlgorithmExceptions are
            // caught and rethrown inside a new one carrying this method's name. The recursive call
            // below can therefore nest the wrapping two levels deep.
            try
            {
                switch (QuantityUnit)
                {
                    case TQuantityUnit.quQuantityUnit1:
                        {
                            // This direction divides by the ratio Denominator_1 ÷ Numerator_1, the
                            // inverse of the unit 2 to unit 1 step. Both values must be positive,
                            // since a zero denominator would make the divisor zero. With
                            // Numerator_1 = 1 and Denominator_1 = 4, 20 in unit 1 becomes 20 ÷ 4 =
                            // 5 in unit 2.
                            if (ep.Numerator_1 > 0 && ep.Denominator_1 > 0)
                            {
                                return Quantity / (ep.Denominator_1 / ep.Numerator_1);
                            }
                            else
                            {
                                throw new BaseAlgorithmException("ep.Numerator_1 nesnesinin değeri 0 dan büyük olmalı", "ConvertQuUnitToQuUnit1");
                            }
                        }
                    // A quantity already in unit 2 passes through unchanged.
                    case TQuantityUnit.quQuantityUnit2:
                        return Quantity;
                    case TQuantityUnit.quQuantityUnit3:
                        {
                            // Unit 3 is first brought to unit 1 by multiplying by Denominator_2 ÷
                            // Numerator_2, then converted to unit 2 through the unit 1 branch, so
                            // both ratio pairs must be valid. With Numerator_2 = 1 and
                            // Denominator_2 = 2, 3 in unit 3 becomes 6 in unit 1. With Numerator_1
                            // = 1 and Denominator_1 = 4, that becomes 6 ÷ 4 = 1.5 in unit 2.
                            if (ep.Numerator_2 > 0)
                            {
                                return ConvertQuUnitToQuUnit2(ep, Quantity * (ep.Denominator_2 / ep.Numerator_2), TQuantityUnit.quQuantityUnit1);
                            }
                            else
                            {
                                throw new BaseAlgorithmException("ep.Numerator_2 nesnesinin değeri 0 dan büyük olmalı", "ConvertQuUnitToQuUnit1");
                            }
                        }
                    // Unknown unit values pass through unconverted, as in the unit 1 converter.
                    default:
                        return Quantity;
                }
            }
            catch (Exception ex)
            {
                throw new BaseAlgorithmException("2. Ölçü birimine dönüştürme işleminde hata", "ConvertQuUnitToQuUnit2", ex);
            }
        }

        /// <summary>
        /// Herhangi bir 'miktar' ve 'ölçü birimi' ikilisini ürünün '3. miktar ölçü birimine' göre hesaplar
        /// </summary>
        /// <param name="ep">Ürün</param>
        /// <param name="Quantity">Miktar</param>
        /// <param name="QuantityUnit">Ölçü Birimi</param>
        /// <returns>Çeviri yapıldıktan sonra bulunan miktar</returns>
        public static double ConvertQuUnitToQuUnit3(ScheduleDataModel.IProduct ep, double Quantity, TQuantityUnit QuantityUnit)
        {
            // Same try-and-wrap structure as the other two quantity converters, so errors from the
            // recursive branch arrive wrapped twice.
            try
            {
                switch (QuantityUnit)
                {
                    case TQuantityUnit.quQuantityUnit1:
                        {
                            // Unit 1 to unit 3 divides by Denominator_2 ÷ Numerator_2, mirroring
                            // the unit 1 to unit 2 branch of ConvertQuUnitToQuUnit2 with the
                            // second pair. With Numerator_2 = 1 and Denominator_2 = 2, 6 in unit 1
                            // becomes 3 in unit 3.
                            if (ep.Numerator_2 > 0 && ep.Denominator_2 > 0)
                            {
                                return Quantity / (ep.Denominator_2 / ep.Numerator_2);
                            }
                            else
                            {
                                throw new BaseAlgorithmException("ep.Numerator_1 nesnesinin değeri 0 dan büyük olmalı", "ConvertQuUnitToQuUnit1");
                            }
                        }
                    case TQuantityUnit.quQuantityUnit2:
                        {
                            // Unit 2 goes to unit 1 through the first pair and then recurses into
                            // the unit 1 branch above. This path therefore needs both pairs
                            // positive, and an error in the inner call arrives double-wrapped.
                            if (ep.Numerator_1 > 0)
                            {
                                return ConvertQuUnitToQuUnit3(ep, Quantity * (ep.Denominator_1 / ep.Numerator_1), TQuantityUnit.quQuantityUnit1);
                            }
                            else
                            {
                                throw new BaseAlgorithmException("ep.Numerator_1 nesnesinin değeri 0 dan büyük olmalı", "ConvertQuUnitToQuUnit1");
                            }
                        }
                    // Unit 3 and any unknown unit share the pass-through result.
                    case TQuantityUnit.quQuantityUnit3:
                    default:
                        return Quantity;
                }
            }
            catch (Exception ex)
            {
                throw new BaseAlgorithmException("3. Ölçü birimine dönüştürme işleminde hata", "ConvertQuUnitToQuUnit3", ex);
            }
        }

        /// <summary>
        /// Belirtilen zamanı saatlik birimine dönüştürür.
        /// </summary>
        /// <param name="Time">Süre miktarı</param>
        /// <param name="TimeUnit">Süre birimi</param>
        /// <returns>Dönüştürülen süre miktarı</returns>
        public static double ConvertTimeToHour(double Time, TTimeUnit TimeUnit)
        {
            // Converts by plain division: 90 minutes gives 1.5, and 5400 seconds gives 5400 ÷ 60 ÷
            // 60 = 1.5. Any unit other than hour, minute or second falls to the default and is
            // treated as already in hours, with no scaling.
            switch (TimeUnit)
            {
                case TTimeUnit.tuHour:
                    return Time;
                case TTimeUnit.tuMinute:
                    return Time / 60;
                case TTimeUnit.tuSecond:
                    return Time / 60 / 60;
                default:
                    return Time;
            }
        }

        /// <summary>
        /// Belirtilen zamanı dakikalık birimine dönüştürür
        /// </summary>
        /// <param name="Time">Zaman</param>
        /// <param name="TimeUnit">ZamanBirimi</param>
        /// <returns>Dönüştürülmüş Zaman(Dakikalık)</returns>
        public static double ConvertTimeToMinute(double Time, TTimeUnit TimeUnit)
        {
            // 2 hours gives 120 and 45 seconds gives 0.75. Unknown units are returned as if
            // already in minutes.
            switch (TimeUnit)
            {
                case TTimeUnit.tuHour:
                    return Time * 60;
                case TTimeUnit.tuMinute:
                    return Time;
                case TTimeUnit.tuSecond:
                    return Time / 60;
                default:
                    return Time;
            }
        }

        /// <summary>
        /// Belirtilen zamanı Saniyelik birimine dönüştürür
        /// </summary>
        /// <param name="Time">Zaman</param>
        /// <param name="TimeUnit">ZamanBirimi</param>
        /// <returns>Dönüştürülmüş Zaman(Saniyelik)</returns>
        public static double ConvertTimeToSecond(double Time, TTimeUnit TimeUnit)
        {
            // Second-based result that ConvertTimeToMilliSecond builds on: 1.5 hours gives 1.5 ×
            // 60 × 60 = 5400, and 2 minutes gives 120. Unknown units pass through unscaled.
            switch (TimeUnit)
            {
                case TTimeUnit.tuHour:
                    return Time * 60 * 60;
                case TTimeUnit.tuMinute:
                    return Time * 60;
                case TTimeUnit.tuSecond:
                    return Time;
                default:
                    return Time;
            }
        }

        /// <summary>
        /// Belirtilen zamanı Milisaniyelik birimine dönüştürür
        /// </summary>
        /// <param name="Time">Zaman</param>
        /// <param name="TimeUnit">ZamanBirimi</param>
        /// <returns>Dönüştürülmüş Zaman(MilisaniyeliK)</returns>
        public static double ConvertTimeToMilliSecond(double Time, TTimeUnit TimeUnit)
        {
            // Goes through seconds, scales by Utility.MSecsPerSec and rounds to a whole value with
            // Math.Round's default midpoint-to-even rule. The run-time helpers in this class
            // convert per-unit times through here, so a per-unit time is rounded before it is
            // multiplied by a quantity. Any sub-millisecond error therefore grows with the
            // quantity.
            return Math.Round(ConvertTimeToSecond(Time, TimeUnit) * Utility.MSecsPerSec);
        }

        /// <summary>
        /// Belirtilen zamanı belirtilen birime dönüştürür.
        /// </summary>
        /// <param name="Time">Zaman</param>
        /// <param name="fromTimeUnit">Çeviri yapılmadan önceki zaman birimi</param>
        /// <param name="toTimeUnit">Çeviri yapıldıktan sonraki zaman birimi</param>
        /// <returns>Dönüştürülmüş zaman</returns>
        public static double ConvertTimeTo(double Time, TTimeUnit fromTimeUnit, TTimeUnit toTimeUnit)
        {
            // Dispatches on the target unit and lets the single-unit converters handle the source
            // unit. A target other than hour, minute or second returns Time untouched, whatever
            // the source unit is. Milliseconds are produced only by ConvertTimeToMilliSecond.
            switch (toTimeUnit)
            {
                case TTimeUnit.tuHour:
                    return ConvertTimeToHour(Time, fromTimeUnit);
                case TTimeUnit.tuMinute:
                    return ConvertTimeToMinute(Time, fromTimeUnit);
                case TTimeUnit.tuSecond:
                    return ConvertTimeToSecond(Time, fromTimeUnit);
                default:
                    return Time;
            }
        }

        /// <summary>
        /// Prices the cycles a continuous machine needs for a quantity. The quantity is converted
        /// into the machine's production unit, optionally reduced by one set, divided by the set
        /// size and rounded up; each resulting set costs one machine CycleTime. With 25 units, a
        /// set of 10 and reduceQuantity true, (25 − 10) ÷ 10 = 1.5 rounds up to 2 cycles. With
        /// reduction on, a quantity above 0 and up to one set gives 0 cycles.
        /// </summary>
        public static double GetJobOperationRunTimeOfSecondpartofCountinouosMachineForQuantityAsMilliSeconds(IJob Job, IOperation jobOperation, IMachine machine, double quantity, double SetProductionQuantityOfContinuousOven, bool reduceQuantity = false)
        {
            double miktar = GetQuantityAsMachineProductionQuantityUnit(GetProduct(Job), machine, quantity);
            if (reduceQuantity)
            {
                miktar -= SetProductionQuantityOfContinuousOven;
            }
            return Math.Ceiling(miktar / SetProductionQuantityOfContinuousOven) * ConvertTimeToMilliSecond(machine.CycleTime, machine.CycleTimeUnit);
        }

        /// <summary>
        /// Treats the incoming quantity as unit 1 and converts it into the unit the machine counts
        /// production in, using the unit 1 branches of ConvertQuUnitToQuUnit2 and
        /// ConvertQuUnitToQuUnit3. The result is rounded to Utility.floatingPointDecimal decimals
        /// with midpoints away from zero, so later comparisons against set or lot sizes see the
        /// rounded value.
        /// </summary>
        public static double GetQuantityAsMachineProductionQuantityUnit(IProduct product, IMachine machine, double quantity)
        {
            double miktar = 0;
            switch (machine.ProductionQuantityUnit)
            {
                case TQuantityUnit.quQuantityUnit1:
                    miktar = quantity;
                    break;
                case TQuantityUnit.quQuantityUnit2:
                    miktar = ConvertQuUnitToQuUnit2(product, quantity, TQuantityUnit.quQuantityUnit1);
                    break;
                case TQuantityUnit.quQuantityUnit3:
                    miktar = ConvertQuUnitToQuUnit3(product, quantity, TQuantityUnit.quQuantityUnit1);
                    break;
                default:
                    miktar = quantity;
                    break;
            }
            miktar = Math.Round(miktar, Utility.floatingPointDecimal, MidpointRounding.AwayFromZero);
            return miktar;
        }

        /// <summary>
        /// Convenience overload that takes the product from the job and uses a set size of 1. For
        /// continuous ovens and assembly lines this makes each unit after the first cost one
        /// CycleTime.
        /// </summary>
        public static double GetJobOperationRunTimeForQuantityAsMilliSeconds(IJob Job, IOperation jobOperation, IMachine machine, double quantity)
        {
            ScheduleDataModel.IProduct product = GetProduct(Job);
            return GetJobOperationRunTimeForQuantityAsMilliSeconds(Job, jobOperation, machine, product, quantity, 1);
        }

        public static double GetJobOperationRunTimeForQuantityAsMilliSeconds(IJob Job, IOperation jobOperation, IMachine machine, ScheduleDataModel.IProduct product, double quantity, double SetProductionQuantityOfContinuousOven)
        {
            // The whole calculation is wrapped. Any failure, including the specific
            // BaseAlgorithmExceptions thrown per machine type below, reaches the caller as a
            // generic run-time error with the specific one inside.
            try
            {
                // A null product cannot be priced, since most branches convert the machine's
                // production quantity through the product's unit ratios.
                if (product != null)
                {
                    double birimSure, ProductionQuantityUnit1;
                    // The machine type selects the pricing formula. Each case returns or throws
                    // directly, so no case falls through to the next.
                    switch (machine.Type)
                    {
                        case TMachineType.mtSubcontractor:
                            // An infinite-capacity subcontractor takes a fixed duration that does
                            // not depend on quantity. When its RunTime is 0, the duration is
                            // derived from the logistics timetable: the first departure entry and
                            // the first entry of that departure's reverse list.
                            if (machine.InfinityCapacity)
                            {
                                if (machine.RunTime == 0)
                                {
                                    ISubcontractorLogisticList depatureSubcontractorLogisticList = machine.GetDepatureSubcontractorLogisticList();
                                    if (depatureSubcontractorLogisticList != null && depatureSubcontractorLogisticList.SubcontractorLogisticCount > 0)
                                    {
                                        ISubcontractorLogistic subcontractorLogistic = depatureSubcontractorLogisticList.GetSubcontractorLogistic(0);
                                        ISubcontractorLogisticList arriveSubcontractorLogisticList = subcontractorLogistic.ReverseSubcontractorLogisticList;
                                        if (arriveSubcontractorLogisticList.SubcontractorLogisticCount > 0)
                                        {
                                            ISubcontractorLogistic arriveSubcontractorLogistic = arriveSubcontractorLogisticList.GetSubcontractorLogistic(0);
                                            int WeekShiftForDaysIfGoingToNextWeek = 0;
                                            // An arrival earlier in the week than the departure,
                                            // either by day or by time on the same day, is taken
                                            // to fall in the following week, so the day difference
                                            // is shifted by 7. With departure on day 5 at 14:00
                                            // and arrival on day 1 at 10:00, the gap is (1 − 5 +
                                            // 7) × 24 = 72 hours minus the 4-hour time difference,
                                            // giving 68 hours in milliseconds.
                                            if (arriveSubcontractorLogistic.DayOfWeek < subcontractorLogistic.DayOfWeek || (arriveSubcontractorLogistic.DayOfWeek == subcontractorLogistic.DayOfWeek && arriveSubcontractorLogistic.Time < subcontractorLogistic.Time))
                                            {
                                                WeekShiftForDaysIfGoingToNextWeek = 7;
                                            }

                                            return Utils.ConvertTimeToMilliSecond(((arriveSubcontractorLogistic.DayOfWeek - subcontractorLogistic.DayOfWeek) + WeekShiftForDaysIfGoingToNextWeek) * 24, TTimeUnit.tuHour) + (arriveSubcontractorLogistic.Time - subcontractorLogistic.Time).TotalMilliseconds;
                                        }
                                    }
                                }
                                // Reached when RunTime is nonzero, or when no usable departure or
                                // arrival entry exists. The machine's RunTime is then the whole
                                // duration, whatever the quantity.
                                return Utils.ConvertTimeToMilliSecond(machine.RunTime, machine.RunTimeUnit);
                            }
                            // For a finite subcontractor, ProductionQuantity converted to unit 1
                            // is read as output per 24 hours.
                            ProductionQuantityUnit1 = Utils.ConvertQuUnitToQuUnit1(product, machine.ProductionQuantity, machine.ProductionQuantityUnit);
                            if (ProductionQuantityUnit1 > 0)
                            {
                                // Seconds per unit are 86,400 divided by the daily capacity. A
                                // capacity of 1,000 units a day gives 86.4 s per unit, so 250
                                // units take 21,600 s, or 6 hours, after millisecond conversion
                                // and rounding.
                                birimSure = 1 * TimeSpan.FromHours(24).TotalSeconds / ProductionQuantityUnit1;
                                return Math.Round(Utils.ConvertTimeToMilliSecond(birimSure, TTimeUnit.tuSecond) * quantity);
                            }
                            else
                            {
                                // A capacity of zero or less after conversion is reported instead
                                // of used as a divisor. The same guard appears in every
                                // capacity-based branch below.
                                throw new BaseAlgorithmException(product.Code + " ürününün " + machine.MachineInfo.Code + " makinesindeki üretim miktarı 0!", "GetJobOperationRunTimeForQuantityAsMilliSeconds");
                            }
                        // Continuous ovens and assembly lines cost one full RunTime for the first
                        // set plus one CycleTime for every further set, counted in the machine's
                        // production unit. With 25 units, a set of 10, RunTime 30 minutes and
                        // CycleTime 5 minutes, the remaining 15 units round up to 2 sets, giving
                        // 30 + 10 = 40 minutes. A quantity of up to one set costs RunTime alone.
                        case TMachineType.mtContinuousOven:
                        case TMachineType.mtAssemblyLine:
                            double kalan = Math.Max(0, Utils.GetQuantityAsMachineProductionQuantityUnit(product, machine, quantity) - SetProductionQuantityOfContinuousOven);
                            return Utils.ConvertTimeToMilliSecond(machine.RunTime, machine.RunTimeUnit) + Math.Ceiling(kalan / SetProductionQuantityOfContinuousOven) * Utils.ConvertTimeToMilliSecond(machine.CycleTime, machine.CycleTimeUnit);
                        // An oven processes whole batches of up to ProductionQuantity (in unit 1),
                        // and every batch costs the full RunTime. For example, 120 units with a
                        // capacity of 50 need ceiling(2.4) = 3 batches.
                        case TMachineType.mtOven:
                            ProductionQuantityUnit1 = Utils.ConvertQuUnitToQuUnit1(product, machine.ProductionQuantity, machine.ProductionQuantityUnit);
                            if (ProductionQuantityUnit1 > 0)
                            {
                                double batchCount = Math.Ceiling(quantity / ProductionQuantityUnit1);
                                return Utils.ConvertTimeToMilliSecond(machine.RunTime, machine.RunTimeUnit) * batchCount;
                            }
                            else
                            {
                                throw new BaseAlgorithmException(product.Code + " ürününün " + machine.MachineInfo.Code + " makinesindeki üretim miktarı 0!", "GetJobOperationRunTimeForQuantityAsMilliSeconds");
                            }
                        // Multiple-processor machines divide the per-unit time, RunTime ÷
                        // capacity, by the processor count. RunTime 60 minutes per 10 units gives
                        // 6 minutes per unit, so 100 units on 4 processors take 600 ÷ 4 = 150
                        // minutes. The per-unit time is rounded to whole milliseconds before the
                        // multiplication.
                        case TMachineType.mtMultipleProcessor:
                            ProductionQuantityUnit1 = Utils.ConvertQuUnitToQuUnit1(product, machine.ProductionQuantity, machine.ProductionQuantityUnit);
                            if (ProductionQuantityUnit1 > 0)
                            {
                                birimSure = machine.RunTime / ProductionQuantityUnit1;
                                // A processor count of zero or less is reported here, after the
                                // capacity check. A machine with both values at zero therefore
                                // reports the capacity error first.
                                if (machine.ProcessorCount > 0)
                                {
                                    return Math.Round(Utils.ConvertTimeToMilliSecond(birimSure, machine.RunTimeUnit) * quantity / machine.ProcessorCount);
                                }
                                else
                                {
                                    throw new BaseAlgorithmException(machine.MachineInfo.Code + " makinesinin işlemci sayısı 0!", "GetJobOperationRunTimeForQuantityAsMilliSeconds");
                                }
                            }
                            else
                            {
                                throw new BaseAlgorithmException(product.Code + " ürününün " + machine.MachineInfo.Code + " makinesindeki üretim miktarı 0!", "GetJobOperationRunTimeForQuantityAsMilliSeconds");
                            }
                        // Manual assembly uses the same formula as the multiple-processor case,
                        // with ProcessorCount dividing the time in the same way. Only the error
                        // text differs.
                        case TMachineType.mtManuelAssembly:
                            ProductionQuantityUnit1 = Utils.ConvertQuUnitToQuUnit1(product, machine.ProductionQuantity, machine.ProductionQuantityUnit);
                            if (ProductionQuantityUnit1 > 0)
                            {
                                birimSure = machine.RunTime / ProductionQuantityUnit1;
                                if (machine.ProcessorCount > 0)
                                {
                                    return Math.Round(Utils.ConvertTimeToMilliSecond(birimSure, machine.RunTimeUnit) * quantity / machine.ProcessorCount);
                                }
                                else
                                {
                                    throw new BaseAlgorithmException(machine.MachineInfo.Code + " makinesinin kullanılan kaynak sayısı 0!", "GetJobOperationRunTimeForQuantityAsMilliSeconds");
                                }
                            }
                            else
                            {
                                throw new BaseAlgorithmException(product.Code + " ürününün " + machine.MachineInfo.Code + " makinesindeki üretim miktarı 0!", "GetJobOperationRunTimeForQuantityAsMilliSeconds");
                            }
                        // Boilers are priced like ovens, in whole batches at full RunTime each,
                        // but through the RunTimeAsMilliSeconds extension, which performs the same
                        // conversion.
                        case TMachineType.mtBoiler:
                            ProductionQuantityUnit1 = Utils.ConvertQuUnitToQuUnit1(product, machine.ProductionQuantity, machine.ProductionQuantityUnit);
                            if (ProductionQuantityUnit1 > 0)
                            {
                                double batchCount = Math.Ceiling(quantity / ProductionQuantityUnit1);
                                return RunTimeAsMilliSeconds(machine) * batchCount;
                            }
                            else
                            {
                                throw new BaseAlgorithmException(product.Code + " ürününün " + machine.MachineInfo.Code + " makinesindeki üretim miktarı 0!", "GetJobOperationRunTimeForQuantityAsMilliSeconds");
                            }
                        // Every other type, single processors included, is priced linearly:
                        // RunTime covers ProductionQuantity units. RunTime 2 hours for 100 units
                        // gives 72 s per unit, so 30 units take 2,160 s, or 36 minutes.
                        default:
                            ProductionQuantityUnit1 = Utils.ConvertQuUnitToQuUnit1(product, machine.ProductionQuantity, machine.ProductionQuantityUnit);
                            if (ProductionQuantityUnit1 > 0)
                            {
                                birimSure = machine.RunTime / ProductionQuantityUnit1;
                                return Math.Round(Utils.ConvertTimeToMilliSecond(birimSure, machine.RunTimeUnit) * quantity);
                            }
                            else
                            {
                                throw new BaseAlgorithmException(product.Code + " ürününün " + machine.MachineInfo.Code + " makinesindeki üretim miktarı 0!", "GetJobOperationRunTimeForQuantityAsMilliSeconds");
                            }
                    }
                }
                else
                    throw new BaseAlgorithmException("GetProduct(Job) nesnesine erişilemiyor", "GetJobOperationRunTimeForQuantityAsMilliSeconds");
            }
            catch (Exception ex)
            {
                // Wraps again even the BaseAlgorithmExceptions raised above, including the
                // null-product one, so the outer message is always the generic run-time error.
                throw new BaseAlgorithmException("İşlem süresinin hesaplanmasında hata", "GetJobOperationRunTimeForQuantityAsMilliSeconds", ex);
            }
        }

        /// <summary>
        /// Single access point for a job's product, used by the overloads that receive only a job.
        /// A null job throws here.
        /// </summary>
        private static ScheduleDataModel.IProduct GetProduct(IJob Job)
        {
            return Job.Product;
        }

        /// <summary>
        /// Returns the average milliseconds per unit actually scheduled, summing the durations and
        /// quantities of the operation's sitSchedule pieces on any machine and dividing. Two
        /// one-hour pieces carrying 30 and 10 units give 7,200,000 ÷ 40 = 180,000 ms. The result is
        /// truncated, not rounded. With no such pieces both sums are 0, and the double division
        /// yields NaN, which Truncate passes on.
        /// </summary>
        public static double GetUnitRunTimeWithOutMachine(IOperation Operation)
        {
            double time = 0;
            double miktar = 0;
            IJobScheduleInfo jsi;
            for (int i = 0; i < Operation.ScheduleInfoList.JobScheduleInfoCount; i++)
            {
                jsi = Operation.ScheduleInfoList.GetScheduleInfo(i);
                if (jsi.ScheduleInfoType == TScheduleInfoType.sitSchedule)
                {
                    time += (jsi.EndDate - jsi.StartDate).TotalMilliseconds;
                    miktar += jsi.OperationQuantity;
                }
            }
            return Math.Truncate(time / miktar);
        }

        /// <summary>
        /// Extension shorthand for the machine's RunTime in milliseconds, rounded as in
        /// ConvertTimeToMilliSecond.
        /// </summary>
        public static double RunTimeAsMilliSeconds(this IMachine pMachine)
        {
            return ConvertTimeToMilliSecond(pMachine.RunTime, pMachine.RunTimeUnit);
        }

        /// <summary>
        /// Verilen listedeki ilk çizelgeyi bulmak için kullanılır. Eğer bulunamaz ise null 
        /// </summary>
        public static IJobScheduleInfo GetFirstScheduleInfo(this IJobScheduleInfoList list, bool pJustUsedForAvailability = false)
        {
            // Keeps the entry with the earliest StartDateForAvailability, not StartDate. The
            // comparison is strict, so among equal starts the lowest index wins, and an entry
            // starting at DateTime.MaxValue is never chosen. An empty list, or one with no
            // qualifying entry, returns null. A null entry aborts the scan with an exception,
            // which the catch wraps.
            IJobScheduleInfo firstJSI = null;
            try
            {
                DateTime startDate = DateTime.MaxValue;
                for (int i = 0; i < list.JobScheduleInfoCount; i++)
                {
                    IJobScheduleInfo aJSI = list.GetScheduleInfo(i);
                    if (aJSI != null)
                    {
                        if (DateTime.Compare(aJSI.StartDateForAvailability, startDate) == -1)
                        {
                            // Equivalent to !pJustUsedForAvailability || aJSI.UseForAvailability:
                            // the UseForAvailability filter applies only when the caller asks for
                            // it.
                            if (!pJustUsedForAvailability || pJustUsedForAvailability && aJSI.UseForAvailability)
                            {
                                startDate = aJSI.StartDateForAvailability;
                                firstJSI = aJSI;
                            }
                        }
                    }
                    else
                        throw new BaseAlgorithmException("list.GetScheduleInfo(" + i.ToString() + ") nesnesine erişilemiyor", "GetFirstScheduleInfo");
                }
            }
            catch (Exception ex)
            {
                throw new BaseAlgorithmException("Makine üzerindeki son iş parçacığını bulma işleminde hata", "GetFirstScheduleInfo", ex);
            }
            return firstJSI;
        }

        /// <summary>
        /// Verilen listedeki son çizelgeyi bulmak için kullanılır. Eğer bulunamaz ise null 
        /// </summary>
        public static IJobScheduleInfo GetLastScheduleInfo(this IJobScheduleInfoList list, bool pJustUsedForAvailability = false)
        {
            // Mirror of GetFirstScheduleInfo on EndDateForAvailability, scanning from the last
            // index down. Because the test is strictly greater, the first entry met (the highest
            // index) keeps a tie. An entry ending at DateTime.MinValue is never chosen.
            IJobScheduleInfo lastJSI = null;
            try
            {
                DateTime endDate = DateTime.MinValue;
                for (int i = list.JobScheduleInfoCount - 1; i >= 0; i--)
                {
                    IJobScheduleInfo aJSI = list.GetScheduleInfo(i);
                    if (aJSI != null)
                    {
                        if (DateTime.Compare(aJSI.EndDateForAvailability, endDate) == 1)
                        {
                            if (!pJustUsedForAvailability || pJustUsedForAvailability && aJSI.UseForAvailability)
                            {
                                endDate = aJSI.EndDateForAvailability;
                                lastJSI = aJSI;
                            }
                        }
                    }
                    else
                        throw new BaseAlgorithmException("list.GetScheduleInfo(" + i.ToString() + ") nesnesine erişilemiyor", "GetLastScheduleInfo");
                }
            }
            catch (Exception ex)
            {
                throw new BaseAlgorithmException("Makine üzerindeki son iş parçacığını bulma işleminde hata", "GetLastScheduleInfo", ex);
            }
            return lastJSI;
        }

        /// <summary>
        /// Verilen listedeki ve MachineCode innedeki ilk çizelgeyi bulmak için kullanılır. Eğer bulunamaz ise null 
        /// </summary>
        public static IJobScheduleInfo GetFirstScheduleInfoOnMachine(this IJobScheduleInfoList list, string machineCode, bool pJustUsedForAvailability = false)
        {
            // Same selection as GetFirstScheduleInfo, restricted to entries whose MachineCode
            // equals machineCode by ordinal string equality. A null machineCode matches only
            // entries whose code is also null.
            IJobScheduleInfo firstJSI = null;
            try
            {
                DateTime startDate = DateTime.MaxValue;
                for (int i = 0; i < list.JobScheduleInfoCount; i++)
                {
                    IJobScheduleInfo aJSI = list.GetScheduleInfo(i);
                    if (aJSI != null)
                    {
                        if (aJSI.MachineCode == machineCode && DateTime.Compare(aJSI.StartDateForAvailability, startDate) == -1)
                        {
                            if (!pJustUsedForAvailability || pJustUsedForAvailability && aJSI.UseForAvailability)
                            {
                                startDate = aJSI.StartDateForAvailability;
                                firstJSI = aJSI;
                            }
                        }
                    }
                    else
                        throw new BaseAlgorithmException("list.GetScheduleInfo(" + i.ToString() + ") nesnesine erişilemiyor", "GetFirstScheduleInfoOnMachine");
                }
            }
            catch (Exception ex)
            {
                throw new BaseAlgorithmException("Makine üzerindeki son iş parçacığını bulma işleminde hata", "GetFirstScheduleInfoOnMachine", ex);
            }
            return firstJSI;
        }


        /// <summary>
        /// Verilen listedeki ve MachineCode innedeki son çizelgeyi bulmak için kullanılır. Eğer bulunamaz ise null 
        /// </summary>
        public static IJobScheduleInfo GetLastScheduleInfoOnMachine(this IJobScheduleInfoList list, string machineCode, bool pJustUsedForAvailability = false)
        {
            // Machine-filtered counterpart of GetLastScheduleInfo. Ties again go to the highest
            // index, because the scan runs backwards with a strict comparison.
            IJobScheduleInfo lastJSI = null;
            try
            {
                DateTime endDate = DateTime.MinValue;
                for (int i = list.JobScheduleInfoCount - 1; i >= 0; i--)
                {
                    IJobScheduleInfo aJSI = list.GetScheduleInfo(i);
                    if (aJSI != null)
                    {
                        if (aJSI.MachineCode == machineCode && DateTime.Compare(aJSI.EndDateForAvailability, endDate) == 1)
                        {
                            if (!pJustUsedForAvailability || pJustUsedForAvailability && aJSI.UseForAvailability)
                            {
                                endDate = aJSI.EndDateForAvailability;
                                lastJSI = aJSI;
                            }
                        }
                    }
                    else
                        throw new BaseAlgorithmException("list.GetScheduleInfo(" + i.ToString() + ") nesnesine erişilemiyor", "GetLastScheduleInfoOnMachine");
                }
            }
            catch (Exception ex)
            {
                throw new BaseAlgorithmException("Makine üzerindeki son iş parçacığını bulma işleminde hata", "GetLastScheduleInfoOnMachine", ex);
            }
            return lastJSI;
        }

        /// <summary>
        /// Belirli bir makina üzerinde çizelgeleme yapmış olan işemrinin toplam miktarı
        /// </summary>
        public static double GetScheduledQuantityOnMachine(this IJobScheduleInfoList list, IMachine activeMachine, string machineCode)
        {
            // Sums OperationQuantity of the pieces on machineCode and always skips UAK records.
            // Setup pieces written by AddNewScheduleInfo carry quantity 0, so they add nothing
            // even though their type is not filtered. The backward order has no effect on a sum.
            double sum = 0;
            try
            {
                if (activeMachine != null)
                {
                    for (int i = list.JobScheduleInfoCount - 1; i >= 0; i--)
                    {
                        IJobScheduleInfo jobScheduleInfo = list.GetScheduleInfo(i);
                        if (jobScheduleInfo != null)
                        {
                            // For ovens and boilers, only pieces not flagged
                            // ContinuedJobScheduleInfo add their quantity. For every other machine
                            // type the flag is ignored.
                            if ((((activeMachine.Type == TMachineType.mtOven || activeMachine.Type == TMachineType.mtBoiler) && jobScheduleInfo.ContinuedJobScheduleInfo == false) || (activeMachine.Type != TMachineType.mtOven && activeMachine.Type != TMachineType.mtBoiler)) && (jobScheduleInfo.MachineCode == machineCode && !jobScheduleInfo.IsUAKRecord))
                                sum += jobScheduleInfo.OperationQuantity;
                        }
                        else
                            throw new BaseAlgorithmException("list.GetScheduleInfo(" + i.ToString() + ") nesnesine erişilemiyor", "GetScheduledQuantityOnMachine");
                    }
                }
                else
                {
                    // With no machine object the type rule cannot be applied, so only the
                    // machine-code and UAK filters remain. GetLotValueList uses this for codes it
                    // cannot resolve to a machine.
                    for (int i = list.JobScheduleInfoCount - 1; i >= 0; i--)
                    {
                        IJobScheduleInfo jobScheduleInfo = list.GetScheduleInfo(i);
                        if (jobScheduleInfo != null)
                        {
                            if (jobScheduleInfo.MachineCode == machineCode && !jobScheduleInfo.IsUAKRecord)
                                sum += jobScheduleInfo.OperationQuantity;
                        }
                        else
                            throw new BaseAlgorithmException("list.GetScheduleInfo(" + i.ToString() + ") nesnesine erişilemiyor", "GetScheduledQuantityOnMachine");
                    }
                }
            }
            catch (Exception ex)
            {
                throw new BaseAlgorithmException("Makine üzerinde çizelgelenen iş parçacıklarının miktarını bulma işleminde hata", "GetScheduledQuantityOnMachine", ex);
            }
            return sum;
        }

        /// <summary>
        /// Verilen listedeki çizelgelenen toplam miktarını bulmak için kullanılır.
        /// </summary>
        public static double GetScheduledQuantity(this IJobScheduleInfoList list)
        {
            // Total over every machine, skipping UAK records. FindRelatedJsiForOven uses this
            // total as its stopping limit.
            double sum = 0;
            try
            {
                for (int i = list.JobScheduleInfoCount - 1; i >= 0; i--)
                {
                    IJobScheduleInfo jobScheduleInfo = list.GetScheduleInfo(i);
                    if (jobScheduleInfo != null)
                    {
                        if (!jobScheduleInfo.IsUAKRecord)
                            sum += jobScheduleInfo.OperationQuantity;
                    }
                    else
                        throw new BaseAlgorithmException("list.GetScheduleInfo(" + i.ToString() + ") nesnesine erişilemiyor", "GetLastScheduleInfo");
                }
            }
            catch (Exception ex)
            {
                throw new BaseAlgorithmException("Makine üzerinde çizelgelenen iş parçacıklarının miktarını bulma işleminde hata", "GetLastScheduleInfo", ex);
            }
            return sum;
        }

        /// <summary>
        /// Opens a modal Windows Forms message box, which blocks the calling thread until the user
        /// closes it.
        /// </summary>
        public static void ShowMessage(string p)
        {
            MessageBox.Show(p);
        }

        #region List keyler
        /// <summary>
        /// Jobs are keyed by their production order number alone, so two jobs on the same order
        /// share a key.
        /// </summary>
        public static string GetListKey(this IJob pJob)
        {
            return pJob.ProductionOrder.Number;
        }

        /// <summary>
        /// The key joins the document type name and the document number, then the number a second
        /// time, separated by '#', giving '&lt;type&gt;#&lt;number&gt;#&lt;number&gt;'. Keys
        /// therefore differ only by type and number.
        /// </summary>
        public static string GetListKey(this IDocument pDocument)
        {
            return pDocument.DocumentType.ToString() + "#" + pDocument.DocNumber + "#" + pDocument.DocNumber.ToString();
        }

        /// <summary>
        /// Products are keyed by code and configuration code. For example, code P1 with
        /// configuration C2 gives 'P1#C2'.
        /// </summary>
        public static string GetListKey(this IProduct pItem)
        {
            return pItem.Code + "#" + pItem.ConfigCode;
        }
        #endregion List keyler



        /// <summary>
        /// Sonsuz döngü kontrolü için kullanılacak gün aralığını özel parametrelerdeki 'SONSUZDONGUDENCIKISGUNSAYISI' değerinden okur, bulunamazsa 30 gün döner
        /// </summary>
        /// <param name="ScheduleData">ScheduleData</param>
        public static int GetEndLessLoopDayRange(this IScheduleData ScheduleData)
        {
            // Any failure falls back to 30 days, the same value as a missing parameter. This
            // covers a missing parameter list, a lookup error and a value that int.Parse rejects
            // under the current culture.
            try
            {
                ISpecialParameter EndlessLoopDaySpecialPar = ScheduleData.SpecialParameterList.GetSpecialParameterByGroupAndKeyCode("GENEL", "SONSUZDONGUDENCIKISGUNSAYISI");
                if (EndlessLoopDaySpecialPar != null)
                {
                    return int.Parse(EndlessLoopDaySpecialPar.Value);
                }
                else
                {
                    return 30;
                }
            }
            catch
            {
                return 30;
            }
        }

        public static int CompareValue(double x, double y)
        {
            // Uses the shared tolerance cnsCompareEpsilonValue, read at call time.
            return CompareValue(x, y, cnsCompareEpsilonValue);
        }

        public static int CompareValue(double x, double y, double acceptableVariance)
        {
            // Three-way comparison in which a gap strictly smaller than acceptableVariance counts
            // as equal. With 0.000001, CompareValue(1.0000005, 1) returns 0 and
            // CompareValue(1.00001, 1) returns 1. Equal inputs go to the second branch and return
            // 0 only if acceptableVariance is positive; with a variance of 0 they return -1.
            if (x > y)
            {
                if (((x - y) < acceptableVariance))
                    return 0;
                return 1;
            }
            else
            {
                if (((y - x) < acceptableVariance))
                    return 0;
                return -1;
            }
        }

        #region Ön gerekliyatları hesaplamak icin kullanılan metotlar
        /// <summary>
        /// BirimÖnGerekliyatMiktarı kullanarak operasyon miktarı için kullanılacak Ön Gerecin miktarını bulur her ön gerekliyatım farklı bir tipi olduğundan bu işi bu metot yapar
        /// </summary>
        /// <param name="preq"></param>
        /// <param name="ProductionOperationQuantity"></param>
        /// <returns></returns>
        public static double GetPreRequirementQuantityForQuantity(this IPreRequirement preq, double ProductionOperationQuantity)
        {
            // Divides the operation quantity by the unit prerequisite quantity, so 100 units with
            // a unit value of 4 need 25. A unit value of zero or less is treated as one-to-one,
            // and the quantity is returned unchanged.
            if (preq.UnitPreRequirementQuantity > 0)
                return (ProductionOperationQuantity / preq.UnitPreRequirementQuantity);
            else return ProductionOperationQuantity;
        }
        #endregion Ön gerekliyatları hesaplamak icin kullanılan metotlar

        /// <summary>
        /// Verilen makine bulunduğu istasyonun ilk makinesi mi diye kontrol ediyor
        /// </summary>
        /// <param name="machine"></param>
        /// <param name="mwc"></param>
        /// <returns></returns>
        public static bool IsFirstMachineOfWorkCenter(this IMachine machine, IWorkCenter mwc = null)
        {
            try
            {
                // An explicitly passed work center takes priority; the machine's own WorkCenter is
                // used only when none is given.
                if (mwc == null)
                    mwc = machine.WorkCenter;
                if (mwc != null)
                {
                    // True only for a flow-shop work center whose start machine code equals this
                    // machine's code. string.Compare here is case-sensitive and culture-aware. A
                    // machine with no work center is never first.
                    return mwc.FlowShopWorkCenter && string.Compare(mwc.FlowShopStartMachineCode.ToString(), machine.Code) == 0;
                }
                return false;
            }
            catch (Exception ex)
            {
                throw new BaseAlgorithmException(machine.MachineInfo.Code + " makinesinin bulunduğu istasyonun ilk istasyon olup olmadığının kontrolu sırasında hata", "IsFirstMachineOfWorkCenter", ex);
            }
        }

        /// <summary>
        /// Makine Listesindeki ilk makineyi bulup verir
        /// </summary>
        /// <param name="MachineList">Makine Listesi</param>
        /// <returns>MachineList'in ilk makinesi.</returns>
        public static IMachine GetFirstMachine(this IMachineList MachineList)
        {
            try
            {
                // A null or empty list yields null rather than an exception. Otherwise the entry
                // at index 0 is returned as stored, which may itself be null.
                if (MachineList != null && MachineList.MachineCount > 0)
                    return MachineList.GetMachine(0);
                else
                    return null;
            }
            catch (Exception ex)
            {
                throw new BaseAlgorithmException("Makine Listesinin İlk Makinesinin Bulunması Sırasında Hata", "GetFirstMachine", ex);
            }
        }
        public static bool IsFirstOperation(this IOperation JobOperation)
        {
            // The operation position is compared with 1, so this check takes JobIndex numbering as
            // starting at 1.
            return JobOperation.JobIndex == 1;
        }

        /// <summary>
        /// Picks the machine whose next available window after pMinStartTime starts earliest.
        /// Machines that are null, have no window list or have no window after that time are
        /// skipped. A strict comparison keeps the first machine on ties, and null is returned when
        /// no machine has a window.
        /// </summary>
        public static IMachine GetFirstAvailableMachineAfterTime(this IMachineList pMachineList, DateTime pMinStartTime)
        {
            DateTime minStartTime = DateTime.MaxValue;
            IMachine minStartTimeMachine = null;
            for (int i = 0; i < pMachineList.MachineCount; i++)
            {
                IMachine machine = pMachineList.GetMachine(i);
                if (machine != null)
                {
                    IAvailableTimeList avalList = machine.AvailableTimes;
                    if (avalList != null)
                    {
                        IAvailableTime availTime = avalList.GetNextAvailableTimeAfterTime(pMinStartTime);
                        if (availTime != null && DateTime.Compare(availTime.StartTime, minStartTime) == -1)
                        {
                            minStartTime = availTime.StartTime;
                            minStartTimeMachine = machine;
                        }
                    }
                }
            }
            return minStartTimeMachine;
        }

        public static void SimpleSchedule(this IOperation JobOperation, IMachine Machine, DateTime StartDate)
        {
            // Overload with no setup. The value -1 fails the CompareValue(…, 0) == 1 test, so no
            // setup piece is placed. Resource set 0 is passed, so the usages of set 0 are recorded
            // on every piece.
            SimpleSchedule(JobOperation, Machine, StartDate, -1, 0);
        }
        public static void SimpleSchedule(this IOperation JobOperation, IMachine Machine, DateTime StartDate, double SetupTimeAsMilliSeconds)
        {
            // Overload with a setup time but resource set -1, which AddNewScheduleInfo treats as
            // "record no resource usage".
            SimpleSchedule(JobOperation, Machine, StartDate, SetupTimeAsMilliSeconds, -1);
        }
        /// <summary>
        /// Operasyonu verilen makineye, başlangıç zamanından itibaren önce hazırlık süresini sonra işlem süresini makinenin müsait zamanlarına yerleştirerek planlar.
        /// SetupTimeAsMilliSeconds => Milisaniye cinsinden hazırlık süresi.
        /// ProdResourceSetNo => Kullanılacak üretim kaynağı set numarası, -1 ise kaynak kullanımı eklenmez.
        /// </summary>
        public static void SimpleSchedule(this IOperation JobOperation, IMachine Machine, DateTime StartDate, double SetupTimeAsMilliSeconds, int ProdResourceSetNo)
        {
            try
            {
                #region Template Metot

                IJob ActiveJob = JobOperation.GetJob();
                double quantity = JobOperation.OperationQuantity;
                // The run time for the whole operation quantity is priced once, with a set size of
                // 1 for continuous machines, before any window is examined.
                double fullRunTimeForJobOperationPerMilliSeconds = Utils.GetJobOperationRunTimeForQuantityAsMilliSeconds(ActiveJob, JobOperation, Machine, JobOperation.OperationQuantity);
                // runTime keeps the original total so each run piece's quantity can be prorated
                // below, while the other variable is counted down.
                double runTime = fullRunTimeForJobOperationPerMilliSeconds;

                IAvailableTimeList availableTimeList = Machine.AvailableTimes;
                // Without an available-time list nothing is placed, no consumption links are
                // written and IsScheduled is left as it was.
                if (availableTimeList != null)
                {
                    #region Setup Time Yerleştirmek

                    // Setup is laid into windows first, so run pieces always start after the last
                    // setup piece. The loop ends once the remaining setup is within tolerance of 0
                    // or no further window exists; in the second case the remaining setup is not
                    // placed.
                    while (CompareValue(SetupTimeAsMilliSeconds, 0) == 1)
                    {
                        // Each lookup searches from StartDate, which is moved to the end of every
                        // piece placed, so the pieces follow one another in time.
                        IAvailableTime availableTime = availableTimeList.GetNextAvailableTimeAfterTime(StartDate);
                        if (availableTime != null)
                        {
                            #region consider Available Time..
                            DateTime usingStartTime = availableTime.StartTime;
                            DateTime usingEndTime = availableTime.EndTime;
                            TimeSpan usedTimeSpan = usingEndTime - usingStartTime;
                            // A window longer than the remaining setup is cut short and completes
                            // the setup. A window exactly as long as the remaining setup, or
                            // shorter, is used whole and its length is subtracted. With 90 minutes
                            // of setup and windows 08:00–09:00 and 10:00–12:00, the pieces are
                            // 08:00–09:00 and 10:00–10:30.
                            if (usedTimeSpan.TotalMilliseconds > SetupTimeAsMilliSeconds)
                            {
                                usingEndTime = usingStartTime.AddMilliseconds(SetupTimeAsMilliSeconds);
                                SetupTimeAsMilliSeconds = 0;
                            }
                            else
                            {
                                usedTimeSpan = usingEndTime - usingStartTime;
                                SetupTimeAsMilliSeconds -= usedTimeSpan.TotalMilliseconds;
                            }
                            // Setup pieces carry quantity 0 and type sitSetupTime. Quantity sums
                            // and the lot builders, which count sitSchedule pieces, therefore
                            // ignore them.
                            StartDate = usingEndTime;

                            // Add new schedule info	
                            AddNewScheduleInfo(JobOperation, Machine.Code, ProdResourceSetNo, usingStartTime, usingEndTime, 0, TScheduleInfoType.sitSetupTime);
                            #endregion
                        }
                        else
                            break;
                    }
                    #endregion Setup Time Yerleştirmek

                    // Run time is laid out the same way as setup, continuing from where the setup
                    // ended. If the windows run out first, the loop stops with run time unplaced,
                    // and fewer units are recorded than the operation quantity.
                    while (CompareValue(fullRunTimeForJobOperationPerMilliSeconds, 0) == 1)
                    {
                        IAvailableTime availableTime = availableTimeList.GetNextAvailableTimeAfterTime(StartDate);
                        if (availableTime == null)
                            break;
                        #region consider Available Time..
                        DateTime usingStartTime = availableTime.StartTime;
                        DateTime usingEndTime = availableTime.EndTime;
                        TimeSpan usedTimeSpan = usingEndTime - usingStartTime;
                        // Same cut-or-consume rule as for setup: only the window that completes
                        // the run time is shortened.
                        if (usedTimeSpan.TotalMilliseconds > fullRunTimeForJobOperationPerMilliSeconds)
                        {
                            usingEndTime = usingStartTime.AddMilliseconds(fullRunTimeForJobOperationPerMilliSeconds);
                            fullRunTimeForJobOperationPerMilliSeconds = 0;
                        }
                        else
                        {
                            usedTimeSpan = usingEndTime - usingStartTime;
                            fullRunTimeForJobOperationPerMilliSeconds -= usedTimeSpan.TotalMilliseconds;
                        }
                        StartDate = usingEndTime;

                        // Add new schedule info	
                        usedTimeSpan = usingEndTime - usingStartTime;
                        // Each run piece gets a share of OperationQuantity proportional to its
                        // length, so 100 units over 4 hours of run time put 25 units on a 1-hour
                        // piece. The shares add up to the full quantity once all run time has been
                        // placed.
                        AddNewScheduleInfo(JobOperation, Machine.Code, ProdResourceSetNo, usingStartTime, usingEndTime, JobOperation.OperationQuantity * usedTimeSpan.TotalMilliseconds / runTime, TScheduleInfoType.sitSchedule);
                        #endregion
                    }

                    //başlangıçta tüketimden push ediliyor
                    if (IsFirstOperation(JobOperation))
                    {
                        // For the job's first operation, input comes from other jobs. Every
                        // candidate job of every prerequisite is visited, and the lots of its last
                        // operation are linked to this job.
                        IPreRequirementList firstJobPreReqirementList = ActiveJob.PreRequirementList;
                        if (firstJobPreReqirementList != null)
                        {
                            for (int i = 0; i < firstJobPreReqirementList.PreRequirementCount; i++)
                            {
                                IPreRequirement preR = firstJobPreReqirementList.GetPreRequirement(i);
                                if (preR != null)
                                {
                                    ICandidateJobList cjList = preR.CandidateJobList;
                                    if (cjList != null)
                                    {
                                        for (int k = 0; k < cjList.CandidateJobCount; k++)
                                        {
                                            ICandidateJob cj = cjList.GetCandidateJob(k);
                                            if (cj != null)
                                            {
                                                IJob j = cj.Job;
                                                IOperationList operationList = j.OperationList;
                                                if (operationList != null && operationList.OperationCount > 0)
                                                {
                                                    // The candidate job's last operation is the one
                                                    // whose output is consumed, so the lots are built
                                                    // from that operation's pieces.
                                                    IOperation operation = operationList.GetOperation(operationList.OperationCount - 1);
                                                    List<CandidateUsageClass> cuList = null;

                                                    // With forPrevOpr false, ReduceConsuming removes
                                                    // lots the candidate job has already handed to
                                                    // consumers. lvDisable selects the
                                                    // one-lot-per-machine path, which needs no
                                                    // continuous-oven set list.
                                                    cuList = GetLotValueList(j, operation, j.Product, false, ELotValuePolicy.lvDisable, null);
                                                    foreach (CandidateUsageClass cju in cuList)
                                                    {
                                                        // Each lot is recorded twice with the same dates,
                                                        // quantity and codes: as a use on this job and as a
                                                        // consumer on the candidate job. Later lot lists for
                                                        // the candidate can then subtract it in
                                                        // ReduceConsuming.
                                                        ActiveJob.UsedCandidateJobList.AddUsedCandidateJob(cju.CandidateJob.ProductionOrder.Number, cju.StartDate, cju.EndDate, cju.Quantity, cju.MachineCode, Machine.Code, cju.CandidateJobOperation.Code, JobOperation.Code);
                                                        j.ConsumingJobList.AddConsumingJob(ActiveJob.ProductionOrder.Number, cju.StartDate, cju.EndDate, cju.Quantity, cju.MachineCode, Machine.Code, cju.CandidateJobOperation.Code, JobOperation.Code);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // For later operations, the input is the same job's previous operation.
                        // forPrevOpr true makes ReduceConsuming skip, so every lot of the previous
                        // operation is returned here.
                        IOperation prevOperation = JobOperation.GetPrevOperation();
                        List<CandidateUsageClass> cuList = GetLotValueList(ActiveJob, prevOperation, ActiveJob.Product, true, ELotValuePolicy.lvDisable, null);
                        foreach (CandidateUsageClass cju in cuList)
                        {
                            // The link is written on both sides, in this operation's
                            // used-candidate list and in the previous operation's consuming list.
                            // Each entry carries the lot's machine and this machine.
                            JobOperation.UsedCandidateOperationList.AddUsedCandidateOperation(cju.CandidateJob.ProductionOrder.Number, cju.StartDate, cju.EndDate, cju.Quantity, cju.MachineCode, Machine.Code, cju.CandidateJobOperation.Code, JobOperation.Code);
                            prevOperation.ConsumingOperationList.AddConsumingOperation(ActiveJob.ProductionOrder.Number, cju.StartDate, cju.EndDate, cju.Quantity, cju.MachineCode, Machine.Code, cju.CandidateJobOperation.Code, JobOperation.Code);
                        }
                    }
                    // Set whenever an available-time list exists, even if the windows ran out
                    // before all setup or run time was placed.
                    JobOperation.IsScheduled = true;
                }
                #endregion

            }
            catch (Exception exc)
            {
                // The error text reads the job, operation and machine again, so it names the
                // production order, operation code and machine code of the failed placement.
                throw new BaseAlgorithmException(JobOperation.GetJob().ProductionOrder.Number + " Numaralı İş Emrinin " + JobOperation.Code + " Operasyonun " + Machine.MachineInfo.Code + " Makinesine Planlanması Sırasında Hata", "SimpleSchedule", exc);
            }
        }

        /// <summary>
        /// Makinaya scheduleinfo ekler
        /// </summary>
        /// <param name="Operation"></param>
        /// <param name="MachineCode"></param>
        /// <param name="ProdResourceSetNo"></param>
        /// <param name="StartDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="Quantity"></param>
        /// <param name="ScheduleInfoType"></param>
        private static void AddNewScheduleInfo(IOperation Operation, string MachineCode, int ProdResourceSetNo, DateTime StartDate, DateTime EndDate, double Quantity, TScheduleInfoType ScheduleInfoType)
        {
            try
            {
                // The new piece is created by the operation's own schedule list and filled in.
                // Save is called only after all fields and resource usages are set.
                IJobScheduleInfo newJobScheduleInfo = Operation.ScheduleInfoList.NewJobScheduleInfo();
                newJobScheduleInfo.MachineCode = MachineCode;
                newJobScheduleInfo.StartDate = StartDate;
                newJobScheduleInfo.EndDate = EndDate;
                newJobScheduleInfo.OperationQuantity = Quantity;
                newJobScheduleInfo.ScheduleInfoType = ScheduleInfoType;
                // A set number of -1 or lower skips resource usage. Otherwise, every resource of
                // every pair in each set whose SetNo matches gets one usage entry.
                if (ProdResourceSetNo > -1)
                {
                    IProdResourceSetList prodResourceSets = Operation.ProdResourceSetList;
                    for (int i = 0; i < prodResourceSets.ProdResourceSetCount; i++)
                    {
                        IProdResourceSet prodResourceSet = prodResourceSets.GetProdResourceSet(i);
                        if (prodResourceSet != null)
                        {
                            if (prodResourceSet.SetNo == ProdResourceSetNo)
                            {
                                IProdResourcePairList ResourcePairList = prodResourceSet.ProdResourcePairList;
                                if (ResourcePairList != null)
                                {
                                    for (int j = 0; j < ResourcePairList.ProdResourcePairCount; j++)
                                    {
                                        IProdResourcePair resourcePair = ResourcePairList.GetProdResourcePair(j);
                                        IProdResourceList prodResources = resourcePair.ProdResourceList;
                                        if (prodResources != null)
                                        {
                                            for (int z = 0; z < prodResources.ProdResourceCount; z++)
                                            {
                                                IProdResource prodResource = prodResources.GetProdResource(z);
                                                if (prodResource != null)
                                                {
                                                    // Lifetime consumption scales with the piece's
                                                    // quantity, so setup pieces, written with quantity
                                                    // 0, consume no lifetime. RequiredProdResourceCount
                                                    // is recorded as given.
                                                    newJobScheduleInfo.AddProductionResourceUsage(prodResource.Code, resourcePair.RequiredProdResourceCount, prodResourceSet.SetNo, (resourcePair.LifetimeConsumption * Quantity));
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                newJobScheduleInfo.Save();
            }
            catch (Exception ex)
            {
                throw new BaseAlgorithmException(Operation.Code + " Operasyonuna ait çizelgelenen iş parçacıklarının makinelere yerleştirilmesi sırasında hata", "AddNewScheduleInfoInternal", ex);
            }
        }





        /// <summary>
        /// Setup süresini milisaniye olarak hesaplar
        /// </summary>
        /// <param name="ScheduleData">ScheduleData</param>
        /// <param name="Operation">Operasyon</param>
        /// <param name="Machine">Makina</param>
        /// <param name="forNextOperation">Setup süresi şu anki operasyonun mu yoksa bir sonraki operasyonun mu hesaplama icin kullanılır</param>
        /// <param name="tSetupTimeType">Hazırlık süresi tipi</param>
        /// <param name="AvailableTime">Calculate isteği gelen makinanın müsait olduğu zaman</param>
        /// <param name="ProdResourceCodes">Üretim Kaynağı listesi, kaynak kullanan ve bu kaynağa göre setup hesaplayan makinalarda kullanacak.</param>
        /// <param name="pSetuptimePolicy">Hazırlık süresi hesaplama politikası, stpNotUse ise hesaplanmaz</param>
        /// <param name="ProdResourceControl">true ise setuptime hesaplamak için ProdResource kontrolü yapılır </param>
        /// <returns>Milisaniye cinsinden setup süresi</returns>
        public static double CalculateSetupTimeAsMilliSeconds(this IScheduleData ScheduleData, IOperation Operation, IMachine Machine, bool forNextOperation, TSetupTimeType tSetupTimeType, DateTime AvailableTime, List<string> ProdResourceCodes, ESetupTimePolicy pSetuptimePolicy, bool ProdResourceControl, string pProdOrderNumber)
        {
            try
            {
                double result = 0;
                // With the stpNotUse policy nothing is computed and 0 is returned.
                if (pSetuptimePolicy != ESetupTimePolicy.stpNotUse)
                {
                    // The resource-aware parameters are used only when control is requested and at
                    // least one resource code is given. The first code goes into the constructor
                    // and the rest are added one by one from index 1.
                    if (ProdResourceControl && ProdResourceCodes != null && ProdResourceCodes.Count > 0)
                    {
                        string prodResourceCode = (ProdResourceCodes[0]);
                        ScheduleDataModel.ISetupTimeParams sp = Operation.NewSetupTimeParamsWithProdResource(Machine.Code, AvailableTime, prodResourceCode);
                        if (sp != null)
                        {
                            // The parameter object carries the production order, the policy and
                            // the setup type into the library calculation. The policy is converted
                            // by a plain enum cast, which relies on ESetupTimePolicy and
                            // TSetuptimeCalculationPolicy sharing numeric values.
                            sp.ProdOrderNumber = pProdOrderNumber;
                            sp.CalculationPolicy = (TSetuptimeCalculationPolicy)pSetuptimePolicy;
                            sp.SetupTimeType = tSetupTimeType;
                            for (int i = 1; i < ProdResourceCodes.Count; i++)
                            {
                                prodResourceCode = (ProdResourceCodes[i]);
                                sp.AddProdResource(prodResourceCode);
                            }
                            // forNextOperation selects the calculation for the following operation
                            // rather than the current one. Either result is taken as seconds and
                            // converted, so a result of 90 becomes 90 s expressed in milliseconds.
                            if (forNextOperation)
                            {
                                result = ConvertTimeToMilliSecond(ScheduleData.CalculateSetUpTimeForNextOperation(sp), TTimeUnit.tuSecond);
                            }
                            else
                            {
                                result = ConvertTimeToMilliSecond(ScheduleData.CalculateSetUpTime(sp), TTimeUnit.tuSecond);
                            }
                        }
                    }
                    else
                    {
                        // Without resource control the plain parameters are used. If either
                        // factory returns null, the result stays 0.
                        ScheduleDataModel.ISetupTimeParams sp1 = Operation.NewSetupTimeParams(Machine.Code, AvailableTime);
                        if (sp1 != null)
                        {
                            sp1.ProdOrderNumber = pProdOrderNumber;
                            sp1.CalculationPolicy = (TSetuptimeCalculationPolicy)pSetuptimePolicy;
                            sp1.SetupTimeType = tSetupTimeType;
                            if (forNextOperation)
                            {
                                result = ConvertTimeToMilliSecond(ScheduleData.CalculateSetUpTimeForNextOperation(sp1), TTimeUnit.tuSecond);
                            }
                            else
                            {
                                result = ConvertTimeToMilliSecond(ScheduleData.CalculateSetUpTime(sp1), TTimeUnit.tuSecond);
                            }
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                // Four messages cover the two flags (current or next operation, attached or
                // detached setup). Each keeps the original exception as the inner one.
                if (!forNextOperation)
                {
                    if (tSetupTimeType == TSetupTimeType.sttAttached)
                        throw new BaseAlgorithmException(Machine.MachineInfo.Code + " Makinesinde " + Operation.Code + " Operasyonu için " + AvailableTime.ToString() + " zamanı için işe bağlı(attached) hazırlık süresi hesaplama işleminde hata", "CalculateSetupTimeAsMilliSeconds", ex);
                    else
                        throw new BaseAlgorithmException(Machine.MachineInfo.Code + " Makinesinde " + Operation.Code + " Operasyonu için " + AvailableTime.ToString() + " zamanı için işe bağlı olmayan(detached) hazırlık süresi hesaplama işleminde hata", "CalculateSetupTimeAsMilliSeconds", ex);
                }
                else
                {
                    if (tSetupTimeType == TSetupTimeType.sttAttached)
                        throw new BaseAlgorithmException(Machine.MachineInfo.Code + " Makinesinde " + Operation.Code + " Operasyonu için " + AvailableTime.ToString() + " zamanından sonraki operasyonun için işe bağlı(attached) yeni hazırlık süresi hesaplama işleminde hata", "CalculateSetupTimeAsMilliSeconds", ex);
                    else
                        throw new BaseAlgorithmException(Machine.MachineInfo.Code + " Makinesinde " + Operation.Code + " Operasyonu için " + AvailableTime.ToString() + " zamanından sonraki operasyonun için işe bağlı olmayan(detached) yeni hazırlık süresi hesaplama işleminde hata", "CalculateSetupTimeAsMilliSeconds", ex);
                }
            }
        }

        #region Listeleri Generic Liste kullanan fonksiyonlara donusturen eklenti metotlar

        /// <summary>
        /// The ToList overloads below each copy a library list into a new List&lt;T&gt; by index,
        /// keeping order and null entries. Adding to or removing from either list afterwards does
        /// not change the other. A null source list throws NullReferenceException.
        /// </summary>
        public static List<ScheduleDataModel.IJob> ToList(this ScheduleDataModel.IJobList pList)
        {
            List<ScheduleDataModel.IJob> result = new List<ScheduleDataModel.IJob>();
            for (int i = 0; i < pList.JobCount; i++)
            {
                result.Add(pList.GetJob(i));
            }
            return result;
        }

        public static List<ScheduleDataModel.IOperation> ToList(this ScheduleDataModel.IOperationList pList)
        {
            List<ScheduleDataModel.IOperation> result = new List<ScheduleDataModel.IOperation>();
            for (int i = 0; i < pList.OperationCount; i++)
            {
                result.Add(pList.GetOperation(i));
            }
            return result;
        }

        public static List<ScheduleDataModel.IMachine> ToList(this ScheduleDataModel.IMachineList pList)
        {
            List<ScheduleDataModel.IMachine> result = new List<ScheduleDataModel.IMachine>();
            for (int i = 0; i < pList.MachineCount; i++)
            {
                result.Add(pList.GetMachine(i));
            }
            return result;
        }

        public static List<IJobScheduleInfo> ToList(this IJobScheduleInfoList pList)
        {
            List<ScheduleDataModel.IJobScheduleInfo> result = new List<ScheduleDataModel.IJobScheduleInfo>();
            for (int i = 0; i < pList.JobScheduleInfoCount; i++)
            {
                result.Add(pList.GetScheduleInfo(i));
            }
            return result;
        }

        public static List<ScheduleDataModel.IPreRequirement> ToList(this ScheduleDataModel.IPreRequirementList pList)
        {
            List<ScheduleDataModel.IPreRequirement> result = new List<ScheduleDataModel.IPreRequirement>();
            for (int i = 0; i < pList.PreRequirementCount; i++)
            {
                result.Add(pList.GetPreRequirement(i));
            }
            return result;
        }

        public static List<IProdResource> ToList(this IProdResourceList pList)
        {
            List<ScheduleDataModel.IProdResource> result = new List<ScheduleDataModel.IProdResource>();
            for (int i = 0; i < pList.ProdResourceCount; i++)
            {
                result.Add(pList.GetProdResource(i));
            }
            return result;
        }

        public static List<IProdResourcePair> ToList(this IProdResourcePairList pList)
        {
            List<ScheduleDataModel.IProdResourcePair> result = new List<ScheduleDataModel.IProdResourcePair>();
            for (int i = 0; i < pList.ProdResourcePairCount; i++)
            {
                result.Add(pList.GetProdResourcePair(i));
            }
            return result;
        }

        public static List<IProdResourceSet> ToList(this IProdResourceSetList pList)
        {
            List<ScheduleDataModel.IProdResourceSet> result = new List<ScheduleDataModel.IProdResourceSet>();
            for (int i = 0; i < pList.ProdResourceSetCount; i++)
            {
                result.Add(pList.GetProdResourceSet(i));
            }
            return result;
        }

        public static List<IProdResourceUsage> ToList(this IProdResourceUsageList pList)
        {
            List<ScheduleDataModel.IProdResourceUsage> result = new List<ScheduleDataModel.IProdResourceUsage>();
            for (int i = 0; i < pList.ProdResourceUsageCount; i++)
            {
                result.Add(pList.GetProdResourceUsage(i));
            }
            return result;
        }

        /// <summary>
        /// Machine codes are copied as plain strings, in the list's own order.
        /// </summary>
        public static List<string> ToList(this IScheduledMachineCodeList pList)
        {
            List<string> result = new List<string>();
            for (int i = 0; i < pList.ScheduledMachineCodeCount; i++)
            {
                result.Add(pList.GetScheduledMachineCode(i));
            }
            return result;
        }

        public static List<ICandidateJob> ToList(this ICandidateJobList pList)
        {
            List<ICandidateJob> result = new List<ICandidateJob>();
            for (int i = 0; i < pList.CandidateJobCount; i++)
            {
                result.Add(pList.GetCandidateJob(i));
            }
            return result;
        }

        public static List<IUsedCandidateJob> ToList(this IUsedCandidateJobList pList)
        {
            List<IUsedCandidateJob> result = new List<IUsedCandidateJob>();
            for (int i = 0; i < pList.UsedCadidateJobCount; i++)
            {
                result.Add(pList.GetUsedCandidateJob(i));
            }
            return result;
        }

        public static List<ICandidateDocument> ToList(this ICandidateDocumentList pList)
        {
            List<ICandidateDocument> result = new List<ICandidateDocument>();
            for (int i = 0; i < pList.CandidateDocumentCount; i++)
            {
                result.Add(pList.GetCandidateDocument(i));
            }
            return result;
        }

        public static List<IUsedCandidateDocument> ToList(this IUsedCandidateDocumentList pList)
        {
            List<IUsedCandidateDocument> result = new List<IUsedCandidateDocument>();
            for (int i = 0; i < pList.UsedCandidateDocumentCount; i++)
            {
                result.Add(pList.GetUsedCandidateDocument(i));
            }
            return result;
        }

        public static List<IConsumingJob> ToList(this IConsumingJobList pList)
        {
            List<IConsumingJob> result = new List<IConsumingJob>();
            for (int i = 0; i < pList.ConsumingJobCount; i++)
            {
                result.Add(pList.GetConsumingJob(i));
            }
            return result;
        }

        public static List<IConsumingOperation> ToList(this IConsumingOperationList pList)
        {
            List<IConsumingOperation> result = new List<IConsumingOperation>();
            for (int i = 0; i < pList.ConsumingOperationCount; i++)
            {
                result.Add(pList.GetConsumingOperation(i));
            }
            return result;
        }

        public static List<IUsedCandidateOperation> ToList(this IUsedCandidateOperationList pList)
        {
            List<IUsedCandidateOperation> result = new List<IUsedCandidateOperation>();
            for (int i = 0; i < pList.UsedCandidateOperationCount; i++)
            {
                result.Add(pList.GetUsedCandidateOperation(i));
            }
            return result;
        }

        public static List<IEditedOperation> ToList(this IEditedOperationList pList)
        {
            List<IEditedOperation> result = new List<IEditedOperation>();
            for (int i = 0; i < pList.EditedOperationCount; i++)
            {
                result.Add(pList.GetEditedOperation(i));
            }
            return result;
        }

        public static List<IScheduleOption> ToList(this IScheduleOptionList pList)
        {
            List<IScheduleOption> result = new List<IScheduleOption>();
            for (int i = 0; i < pList.ScheduleOptionCount; i++)
            {
                result.Add(pList.GetScheduleOption(i));
            }
            return result;
        }

        public static List<IScheduleOptionValue> ToList(this IScheduleOptionValueList pList)
        {
            List<IScheduleOptionValue> result = new List<IScheduleOptionValue>();
            for (int i = 0; i < pList.ScheduleOptionValueCount; i++)
            {
                result.Add(pList.GetScheduleOptionValue(i));
            }
            return result;
        }

        #endregion Listeleri Generic Liste kullanan fonksiyonlara donusturen eklenti metotlar
                 
        /// <summary>
        /// True when the list contains a UAK record flagged UakContinues, on any machine.
        /// </summary>
        public static bool HasUakContinuesJobScheduleInfo(this IJobScheduleInfoList pJobScheduleInfoList)
        {
            return GetUakContinuesJobScheduleInfo(pJobScheduleInfoList) != null;
        }

        public static bool HasUakContinuesJobScheduleInfo(this IOperation pJobOperation)
        {
            // An operation without a schedule list reports false instead of throwing.
            IJobScheduleInfoList _scIfoList = pJobOperation.ScheduleInfoList;
            if (_scIfoList != null)
                return HasUakContinuesJobScheduleInfo(_scIfoList);
            else
                return false;
        }

        /// <summary>
        /// Machine-filtered form: true only when such a record is on pMachineCode.
        /// </summary>
        public static bool HasUakContinuesJobScheduleInfoOnMachine(this IJobScheduleInfoList pJobScheduleInfoList, string pMachineCode)
        {
            return GetUakContinuesJobScheduleInfoOnMachine(pJobScheduleInfoList, pMachineCode) != null;
        }

        public static bool HasUakContinuesJobScheduleInfoOnMachine(this IOperation pJobOperation, string pMachineCode)
        {
            IJobScheduleInfoList _scIfoList = pJobOperation.ScheduleInfoList;
            if (_scIfoList != null)
                return HasUakContinuesJobScheduleInfoOnMachine(_scIfoList, pMachineCode);
            else
                return false;
        }

        /// <summary>
        /// Scans from the highest index down and returns the first UAK record with UakContinues
        /// set, so when several exist the one at the largest index wins. Null entries are skipped,
        /// and null is returned when none match.
        /// </summary>
        public static IJobScheduleInfo GetUakContinuesJobScheduleInfo(this IJobScheduleInfoList pJobScheduleInfoList)
        {
            for (int _ind = pJobScheduleInfoList.JobScheduleInfoCount - 1; _ind >= 0; _ind--)
            {
                IJobScheduleInfo _jobScheduleInfo = pJobScheduleInfoList.GetScheduleInfo(_ind);
                if (_jobScheduleInfo != null)
                {
                    if (_jobScheduleInfo.IsUAKRecord && _jobScheduleInfo.UakContinues)
                        return _jobScheduleInfo;
                }
            }
            return null;
        }

        public static IJobScheduleInfo GetUakContinuesJobScheduleInfo(this IOperation pJobOperation)
        {
            IJobScheduleInfoList _scIfoList = pJobOperation.ScheduleInfoList;
            if (_scIfoList != null)
                return GetUakContinuesJobScheduleInfo(_scIfoList);
            else
                return null;
        }

        /// <summary>
        /// Same backward scan, with an added MachineCode filter.
        /// </summary>
        public static IJobScheduleInfo GetUakContinuesJobScheduleInfoOnMachine(this IJobScheduleInfoList pJobScheduleInfoList, string pMachineCode)
        {
            for (int _ind = pJobScheduleInfoList.JobScheduleInfoCount - 1; _ind >= 0; _ind--)
            {
                IJobScheduleInfo _jobScheduleInfo = pJobScheduleInfoList.GetScheduleInfo(_ind);
                if (_jobScheduleInfo != null)
                {
                    if (_jobScheduleInfo.IsUAKRecord && _jobScheduleInfo.UakContinues && _jobScheduleInfo.MachineCode == pMachineCode)
                        return _jobScheduleInfo;
                }
            }
            return null;
        }

        public static IJobScheduleInfo GetUakContinuesJobScheduleInfoOnMachine(this IOperation pJobOperation, string pMachineCode)
        {
            IJobScheduleInfoList _scIfoList = pJobOperation.ScheduleInfoList;
            if (_scIfoList != null)
                return GetUakContinuesJobScheduleInfoOnMachine(_scIfoList, pMachineCode);
            else
                return null;
        }

        /// <summary>
        /// Resolves a code against the operation's own machine list, so a machine outside that list
        /// is not found. A missing list gives null.
        /// </summary>
        public static IMachine GetOperationMachine(this IOperation pJobOperation, string pMachineCode)
        {
            IMachineList _machineList = pJobOperation.MachineList;
            if (_machineList != null)
                return _machineList.GetMachineByCode(pMachineCode);
            else
                return null;
        }

        public static int GetMinProdResourceRequirementProdResourceSetNo(this IOperation pOperation)
        {
            // Starts at double.MaxValue and keeps the set owning the pair with the smallest
            // RequiredProdResourceCount; the tolerant strict comparison keeps the first set on
            // ties. Set 1 with pairs needing 3 and 2, and set 2 with a pair needing 1, give set 2.
            // With no sets or pairs the result is -1.
            double _minReqCount = double.MaxValue;
            int _setNo = -1;

            ScheduleDataModel.IProdResourceSetList _prdResSetList = pOperation.ProdResourceSetList;
            for (int _ind = 0; _ind < _prdResSetList.ProdResourceSetCount; _ind++)
            {
                ScheduleDataModel.IProdResourceSet _prdResourceSet = _prdResSetList.GetProdResourceSet(_ind);
                if (_prdResourceSet != null)
                {
                    ScheduleDataModel.IProdResourcePairList _prdResPairList = _prdResourceSet.ProdResourcePairList;
                    if (_prdResPairList != null)
                    {
                        for (int _ind1 = 0; _ind1 < _prdResPairList.ProdResourcePairCount; _ind1++)
                        {
                            ScheduleDataModel.IProdResourcePair _prdResPair = _prdResPairList.GetProdResourcePair(_ind1);

                            if (CompareValue(_minReqCount, _prdResPair.RequiredProdResourceCount) == 1)
                            {
                                _minReqCount = _prdResPair.RequiredProdResourceCount;
                                _setNo = _prdResourceSet.SetNo;
                            }
                        }
                    }
                }
            }
            return _setNo;
        }

        #region ScheduleOptions

        /// <summary>
        /// Çalışma seçenekleri listesine ComboBox olarak eklenecek seçeneği ekler
        /// </summary>
        /// <param name="ScheduleOptionList">ScheduleOptionList nesnesi</param>
        /// <param name="name">Algoritma çalışırken verilen seçenek değeri için bu isim parametresi ile aradığından burada verilmiş olmalı, örneğin "MakineGrup"</param>
        /// <param name="title">Algoritma seçenekleri penceresinde görünen açıklayıcı string, örneğin "Makine Grubu"</param>
        /// <param name="defaultValue">Seçeneğin sahip olacağı varsayılan internal değer</param>
        /// <param name="ValueAndTitles">Algoritma seçenekleri penceresindeki combobox'a yüklenecek seçenekler,internal kodları ve değerleri </param>
        /// <param name="AddEmpty">Boş veyahut none key and value eklenecekse.</param>
        public static void AddComboBoxToScheduleOptionList(this IScheduleOptionList ScheduleOptionList, string name, string title, string defaultValue, List<KeyValuePair<string, string>> ValueAndTitles, bool AddEmpty = false)
        {

            // A null option list is reported as a BaseAlgorithmException with a
            // NullReferenceException inside. Errors from the library calls are reported as
            // ScheduleOptionAddGetException.
            if (ScheduleOptionList != null)
            {
                try
                {
                    ScheduleOptionList.AddScheduleOption(name, title, defaultValue, TValueType.vtComboBox);
                    // The option is fetched back by name to reach its value list. If that lookup
                    // returns null, no values are added and no error is raised.
                    IScheduleOption Option = ScheduleOptionList.GetScheduleOptionByName(name);
                    if (Option != null)
                    {
                        // With AddEmpty, the 'NONE' entry goes in first, before the caller's
                        // values, so it occupies index 0 of the value list that GetOptionValue
                        // reads.
                        if (AddEmpty)
                        {
                            Option.ScheduleOptionValueList.AddScheduleOptionValue("NONE", "", "NONE");
                        }

                        foreach (KeyValuePair<string, string> key in ValueAndTitles)
                        {
                            // Each pair's Key is passed in the first and third positions and its
                            // Value in the second, the same layout as the 'NONE' entry.
                            Option.ScheduleOptionValueList.AddScheduleOptionValue(key.Key, key.Value, key.Key);
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new ScheduleOptionAddGetException("'" + name + "' değeri için AddComboBoxToScheduleOptionList işleminde hata bulunmuştur", ex);
                }
            }
            else
            {
                throw new BaseAlgorithmException("ScheduleOptionList nesnesine erişilemiyor", "AddComboBoxToScheduleOptionList", new NullReferenceException("ScheduleOptionList"));
            }
        }

        /// <summary>
        /// Çalışma seçenekleri listesine CheckBox olarak eklenecek seçeneği ekler
        /// </summary>
        /// <param name="ScheduleOptionList">ScheduleOptionList nesnesi</param>
        /// <param name="name">Algoritma çalışırken verilen seçenek değeri için bu isim parametresi ile aradığından burada verilmiş olmalı, örneğin "MakineGrup"</param>
        /// <param name="title">Algoritma seçenekleri penceresinde görünen açıklayıcı string, örneğin "Makine Grubu"</param>
        /// <param name="defaultValue">Seçeneğin sahip olacağı varsayılan değer</param>
        public static void AddCheckBoxToScheduleOptionList(this IScheduleOptionList ScheduleOptionList, string name, string title, bool defaultValue)
        {
            try
            {
                // Check boxes store their default as the string 'E' for true or 'H' for false. The
                // bool GetOptionValue reads it back by comparing with 'E'.
                ScheduleOptionList.AddScheduleOption(name, title, defaultValue ? "E" : "H", TValueType.vtCheckBox);
            }
            catch (Exception ex)
            {
                throw new ScheduleOptionAddGetException(name, ex);
            }
        }

        /// <summary>
        /// Çalışma seçenekleri listesine RadioButton olarak eklenecek bir grup seçeneği ekler
        /// </summary>
        /// <param name="ScheduleOptionList">ScheduleOptionList nesnesi</param>
        /// <param name="name">Grubun adı</param>
        /// <param name="title">Grubun title'ı</param>
        /// <param name="ValueAndTitles">Gruptaki seçeneklerin internal ve title değerleri</param>
        /// <param name="defaultSelected">Grupta hangisinin seçili geleceği</param>
        public static void AddRadioGrupToScheduleOptionList(this IScheduleOptionList ScheduleOptionList, string name, string title, List<KeyValuePair<string, string>> ValueAndTitles, string defaultSelected)
        {
            try
            {
                // Unlike the combo-box helper, a null list here surfaces inside
                // ScheduleOptionAddGetException, and there is no empty-entry option.
                ScheduleOptionList.AddScheduleOption(name, title, defaultSelected, TValueType.vtRadioButton);

                IScheduleOption Option = ScheduleOptionList.GetScheduleOptionByName(name);
                if (Option != null)
                {
                    foreach (KeyValuePair<string, string> key in ValueAndTitles)
                    {
                        Option.ScheduleOptionValueList.AddScheduleOptionValue(key.Key, key.Value, key.Key);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new ScheduleOptionAddGetException(name, ex);
            }
        }
        /// <summary>
        /// Çalışma seçenekleri listesine TextEdit olarak eklenecek seçeneği ekler
        /// </summary>
        /// <param name="ScheduleOptionList">ScheduleOptionList nesnesi</param>
        /// <param name="name">Algoritma çalışırken verilen seçenek değeri için bu isim parametresi ile aradığından burada verilmiş olmalı, örneğin "KoherensMiktarLimiti"</param>
        /// <param name="title">Algoritma seçenekleri penceresinde görünen açıklayıcı string, örneğin "Koherens Miktarı Limiti"</param>
        /// <param name="defaultValue">Seçeneğin sahip olacağı varsayılan internal değer, örneğin "120"</param>
        public static void AddTextEditToScheduleOptionList(this IScheduleOptionList ScheduleOptionList, TValueType valueType, string name, string title, string defaultValue)
        {
            try
            {
                // The caller chooses the value type, so one helper serves any text-like option.
                // The default is stored as the string given.
                ScheduleOptionList.AddScheduleOption(name, title, defaultValue, valueType);
            }
            catch (Exception ex)
            {
                throw new ScheduleOptionAddGetException(name, ex);
            }
        }
        public static string GetOptionValue(this IScheduleOptionList ScheduleOptionList, string OptionName, string Default)
        {
            // Reads only the first entry of the option's value list. Radio-button and combo-box
            // options return that entry's Name, and other types return its Value. If the option,
            // its list, its entries or its first entry is missing, Default is returned.
            IScheduleOption Option = ScheduleOptionList.GetScheduleOptionByName(OptionName);
            if (Option != null)
            {
                IScheduleOptionValueList list = Option.ScheduleOptionValueList;
                if (list != null && list.ScheduleOptionValueCount > 0)
                {
                    IScheduleOptionValue val = Option.ScheduleOptionValueList.GetScheduleOptionValue(0);
                    if (val != null)
                    {
                        if (Option.ValueType != TValueType.vtRadioButton && Option.ValueType != TValueType.vtComboBox)
                            return val.Value;
                        else return val.Name;
                    }
                    else
                        return Default;
                }
                else
                    return Default;
            }
            else
                return Default;
        }
        public static bool GetOptionValue(this IScheduleOptionList ScheduleOptionList, string OptionName, bool Default)
        {
            // Default is encoded as 'E' or 'H', so a missing option gives Default back. Any stored
            // string other than exactly 'E' reads as false.
            string InternalValue = GetOptionValue(ScheduleOptionList, OptionName, Default ? "E" : "H");
            return InternalValue == "E";
        }
        public static double GetOptionValue(this IScheduleOptionList ScheduleOptionList, string OptionName, double Default)
        {
            double result = Default;
            // TryParse sets result to 0 when it fails, so Default is restored explicitly.
            // Default.ToString and TryParse both use the current culture, so a missing option
            // round-trips to Default.
            if (!double.TryParse(GetOptionValue(ScheduleOptionList, OptionName, Default.ToString()), out result))
                result = Default;
            return result;
        }
        public static int GetOptionValue(this IScheduleOptionList ScheduleOptionList, string OptionName, int Default)
        {
            int result = Default;
            // Same parse-or-default rule for integers; a stored value with a decimal part fails
            // int.TryParse and yields Default.
            if (!int.TryParse(GetOptionValue(ScheduleOptionList, OptionName, Default.ToString()), out result))
                result = Default;
            return result;
        }
        public static DateTime GetOptionValue(this IScheduleOptionList ScheduleOptionList, string OptionName, DateTime Default)
        {
            DateTime result = Default;
            // The default DateTime.ToString format has no milliseconds, so a missing option comes
            // back as Default without its sub-second part. When parsing fails, Default itself is
            // returned.
            if (!DateTime.TryParse(GetOptionValue(ScheduleOptionList, OptionName, Default.ToString()), out result))
                result = Default;
            return result;
        }
        #endregion ScheduleOptions

        #region BaseAlgorithm'da kullanılan LotSize value hesaplama metotlari

        /// <summary>
        /// Builds the timed lots (CandidateUsageClass) in which activeJobOperation's scheduled
        /// output becomes available to a consumer. With lot-size control, each scheduled machine
        /// gets lots from the builder for its type and lot size. Without it, each machine
        /// contributes one lot covering its first to last piece. UAK quantity is appended, the list
        /// is sorted by start, and ReduceConsuming removes what has already been consumed.
        /// </summary>
        public static List<CandidateUsageClass> GetLotValueList(IJob activeJob, IOperation activeJobOperation, IProduct activeProduct, bool forPrevOpr, ELotValuePolicy pLotValuePolicy, List<LotValueSetInfoForContinuousOven> pLotValueSetInfoForContinuousOvenList)
        {
            List<CandidateUsageClass> cjuListResult;
            // lvEnable and lvAuto take the lot-size path. Any other policy, such as the lvDisable
            // passed by SimpleSchedule, takes the one-lot-per-machine path further down.
            if (canLotSizeControl(pLotValuePolicy))
            {
                cjuListResult = new List<CandidateUsageClass>();
                CandidateUsageClass cju;
                // Collects codes on which the operation has pieces but which its machine list
                // cannot resolve; each code is kept once.
                List<string> machineCodesThatHasBeenScheduledButNotFound = new List<string>();
                IScheduledMachineCodeList scheduledMachineCodeList = activeJobOperation.GetScheduledMachineCodeList();
                if (scheduledMachineCodeList != null && scheduledMachineCodeList.ScheduledMachineCodeCount > 0)
                {
                    IJobScheduleInfoList fullJobScheduleInfoList = activeJobOperation.ScheduleInfoList;
                    if (fullJobScheduleInfoList != null)
                    {
                        for (int machineIndex = 0; machineIndex < scheduledMachineCodeList.ScheduledMachineCodeCount; machineIndex++)
                        {
                            string machineCode = scheduledMachineCodeList.GetScheduledMachineCode(machineIndex);
                            // Machines are resolved against the operation's own machine list. A
                            // code that does not resolve cannot be priced and is handled after the
                            // loop.
                            IMachine activeMachine = activeJobOperation.MachineList.GetMachineByCode(machineCode);
                            // The available quantity excludes UAK records and, for ovens and
                            // boilers, continued pieces. The type builders compare it with the lot
                            // size to decide whether to split.
                            double availableQuantityOfCandidateJob = fullJobScheduleInfoList.GetScheduledQuantityOnMachine(activeMachine, machineCode);
                            if (activeMachine != null)
                            {
                                // The lot size is the machine's configured value or, under lvAuto
                                // with the -1 marker, a tier chosen from the operation quantity in
                                // GetQuantityToNextOperationAsQuUnit1.
                                double QuantityToNextOperationAsQuUnit1 = GetQuantityToNextOperationAsQuUnit1(activeJob, activeJobOperation, activeMachine, pLotValuePolicy);
                                List<CandidateUsageClass> machineCuList = null;
                                // Single processors, manual assembly and unknown types share the
                                // single-machine builder, and multiple processors delegate to it
                                // as well. Ovens and boilers group batch pieces, continuous ovens
                                // and assembly lines count cycles, and subcontractors produce one
                                // lot per machine.
                                switch (activeMachine.Type)
                                {
                                    case TMachineType.mtSingleProcessor:
                                        machineCuList = GetLotValueListForSingleMachine(activeJob, activeJobOperation, activeMachine, activeProduct, availableQuantityOfCandidateJob, QuantityToNextOperationAsQuUnit1);
                                        break;
                                    case TMachineType.mtMultipleProcessor:
                                        machineCuList = GetLotValueListForMultipleProcessorMachine(activeJob, activeJobOperation, activeMachine, activeProduct, availableQuantityOfCandidateJob, QuantityToNextOperationAsQuUnit1);
                                        break;
                                    case TMachineType.mtOven:
                                        machineCuList = GetLotValueListForOven(activeJob, activeJobOperation, activeMachine, activeProduct, availableQuantityOfCandidateJob, QuantityToNextOperationAsQuUnit1);
                                        break;
                                    case TMachineType.mtContinuousOven:
                                    case TMachineType.mtAssemblyLine:
                                        machineCuList = GetLotValueListForContinuousOven(activeJob, activeJobOperation, activeMachine, activeProduct, availableQuantityOfCandidateJob, QuantityToNextOperationAsQuUnit1, pLotValueSetInfoForContinuousOvenList);
                                        break;
                                    case TMachineType.mtSubcontractor:
                                        if (!activeMachine.InfinityCapacity)
                                            machineCuList = GetLotValueListForNotInfinitySubcontractor(activeJob, activeJobOperation, activeMachine, availableQuantityOfCandidateJob);
                                        else
                                            machineCuList = GetLotValueListForInfinitySubcontractor(activeJob, activeJobOperation, activeMachine, availableQuantityOfCandidateJob);
                                        break;
                                    case TMachineType.mtManuelAssembly:
                                        machineCuList = GetLotValueListForSingleMachine(activeJob, activeJobOperation, activeMachine, activeProduct, availableQuantityOfCandidateJob, QuantityToNextOperationAsQuUnit1);
                                        break;
                                    case TMachineType.mtBoiler:
                                        machineCuList = GetLotValueListForBoiler(activeJob, activeJobOperation, activeMachine, activeProduct, availableQuantityOfCandidateJob, QuantityToNextOperationAsQuUnit1);
                                        break;
                                    default:
                                        machineCuList = GetLotValueListForSingleMachine(activeJob, activeJobOperation, activeMachine, activeProduct, availableQuantityOfCandidateJob, QuantityToNextOperationAsQuUnit1);
                                        break;
                                }
                                cjuListResult.AddRange(machineCuList);
                            }
                            else
                            {
                                if (!machineCodesThatHasBeenScheduledButNotFound.Contains(machineCode))
                                    machineCodesThatHasBeenScheduledButNotFound.Add(machineCode);
                            }
                        }
                        if (machineCodesThatHasBeenScheduledButNotFound.Count > 0)
                        {
                            List<CandidateUsageClass> cujMachineCodesThatHasBeenScheduledButNotFoundList = new List<CandidateUsageClass>();
                            foreach (string forgottenMacCode in machineCodesThatHasBeenScheduledButNotFound)
                            {
                                // For an unresolved code, one lot spans the first to the last
                                // piece on that code and carries its summed quantity; the machine
                                // code and processor count come from the last piece. Codes with
                                // nothing to hand over add no lot.
                                IJobScheduleInfo fjsi = fullJobScheduleInfoList.GetFirstScheduleInfoOnMachine(forgottenMacCode);
                                IJobScheduleInfo ljsi = fullJobScheduleInfoList.GetLastScheduleInfoOnMachine(forgottenMacCode);
                                double availableQuantity = fullJobScheduleInfoList.GetScheduledQuantityOnMachine(null, forgottenMacCode);
                                if (fjsi != null && ljsi != null && CompareValue(availableQuantity, 0) == 1)
                                {
                                    cju = new CandidateUsageClass(activeJob, activeJobOperation, ljsi.MachineCode, ljsi.UsingProcessorCount);
                                    cju.StartDate = fjsi.StartDate;
                                    cju.EndDate = ljsi.EndDate;
                                    cju.Quantity = availableQuantity;
                                    cujMachineCodesThatHasBeenScheduledButNotFoundList.Add(cju);
                                }
                            }
                            cjuListResult.AddRange(cujMachineCodesThatHasBeenScheduledButNotFoundList);
                        }
                    }
                }
                else
                {
                    // Without a scheduled-code list, the whole schedule list becomes one lot: from
                    // the earliest start to the latest end across all machines, with the total
                    // non-UAK quantity.
                    IJobScheduleInfoList fullJobScheduleInfoList = activeJobOperation.ScheduleInfoList;
                    if (fullJobScheduleInfoList != null)
                    {
                        // Each pass computes the same first piece, last piece and total. The first
                        // pass therefore either adds the lot and breaks, or every pass fails
                        // alike; an empty list adds nothing.
                        for (int i = 0; i < fullJobScheduleInfoList.JobScheduleInfoCount; i++)
                        {
                            IJobScheduleInfo fjsi = fullJobScheduleInfoList.GetFirstScheduleInfo();
                            IJobScheduleInfo ljsi = fullJobScheduleInfoList.GetLastScheduleInfo();
                            double availableQuantityOfCandidateJob = fullJobScheduleInfoList.GetScheduledQuantity();
                            if (fjsi != null && ljsi != null && CompareValue(availableQuantityOfCandidateJob, 0) == 1)
                            {
                                cju = new CandidateUsageClass(activeJob, activeJobOperation, ljsi.MachineCode, ljsi.UsingProcessorCount);
                                cju.StartDate = fjsi.StartDate;
                                cju.EndDate = ljsi.EndDate;
                                cju.Quantity = availableQuantityOfCandidateJob;
                                cjuListResult.Add(cju);
                                break;
                            }
                        }
                    }
                }
                // UAK quantity is appended as its own lot after the machine lots. The non-lot path
                // below does the same.
                AddUakUsableQuantityAsCandidateItems(cjuListResult, activeJob, activeJobOperation);
            }
            else
            {
                cjuListResult = new List<CandidateUsageClass>();
                CandidateUsageClass cju;
                // Stays true only if every scheduled code resolves to a machine. One missing
                // machine switches the whole result to a single lot over the full list.
                bool isAllMachineExists = true;
                IScheduledMachineCodeList scheduledMachineCodeList = activeJobOperation.GetScheduledMachineCodeList();
                if (scheduledMachineCodeList != null && scheduledMachineCodeList.ScheduledMachineCodeCount > 0)
                {
                    List<CandidateUsageClass> cjuMachineBasedList = new List<CandidateUsageClass>();
                    for (int machineIndex = 0; machineIndex < scheduledMachineCodeList.ScheduledMachineCodeCount; machineIndex++)
                    {
                        string machineCode = scheduledMachineCodeList.GetScheduledMachineCode(machineIndex);
                        IMachine activeMachine = activeJobOperation.MachineList.GetMachineByCode(machineCode);
                        if (activeMachine != null)
                        {
                            // The machine-based list is fetched from the operation for each code,
                            // and the first piece, last piece and sum are taken from it for that
                            // code.
                            IJobScheduleInfoList machineBasedScheduleInfoList = activeJobOperation.GetMachineBasedScheduleInfoList(machineCode);
                            if (machineBasedScheduleInfoList != null)
                            {
                                IJobScheduleInfo fjsi = machineBasedScheduleInfoList.GetFirstScheduleInfoOnMachine(machineCode);
                                IJobScheduleInfo ljsi = machineBasedScheduleInfoList.GetLastScheduleInfoOnMachine(machineCode);
                                double availableQuantityOfCandidateJob = machineBasedScheduleInfoList.GetScheduledQuantityOnMachine(activeMachine, machineCode);
                                if (machineBasedScheduleInfoList != null && CompareValue(availableQuantityOfCandidateJob, 0) == 1)
                                {
                                    // On this path the processor count comes from the first piece
                                    // on the machine, whereas the fallback lots take it from the
                                    // last piece.
                                    cju = new CandidateUsageClass(activeJob, activeJobOperation, machineCode, fjsi.UsingProcessorCount);
                                    cju.StartDate = fjsi.StartDate;
                                    cju.EndDate = ljsi.EndDate;
                                    cju.Quantity = availableQuantityOfCandidateJob;
                                    cjuMachineBasedList.Add(cju);
                                }
                            }
                            // The per-machine list is emptied after each machine, so the same lot
                            // is never added twice.
                            cjuListResult.AddRange(cjuMachineBasedList);
                            cjuMachineBasedList.Clear();
                        }
                        else
                        {
                            // Lots already gathered for earlier machines are discarded and the
                            // loop stops, so the fallback below starts from an empty result.
                            isAllMachineExists = false;
                            cjuListResult.Clear();
                            break;
                        }
                    }
                }
                else
                    isAllMachineExists = false;
                if (!isAllMachineExists)
                {
                    IJobScheduleInfoList jsiList = activeJobOperation.ScheduleInfoList;
                    if (jsiList != null)
                    {
                        for (int i = 0; i < jsiList.JobScheduleInfoCount; i++)
                        {
                            IJobScheduleInfo fjsi = jsiList.GetFirstScheduleInfo();
                            IJobScheduleInfo ljsi = jsiList.GetLastScheduleInfo();
                            double availableQuantityOfCandidateJob = jsiList.GetScheduledQuantity();
                            if (fjsi != null && ljsi != null && CompareValue(availableQuantityOfCandidateJob, 0) == 1)
                            {
                                cju = new CandidateUsageClass(activeJob, activeJobOperation, ljsi.MachineCode, ljsi.UsingProcessorCount);
                                cju.StartDate = fjsi.StartDate;
                                cju.EndDate = ljsi.EndDate;
                                cju.Quantity = availableQuantityOfCandidateJob;
                                cjuListResult.Add(cju);
                                break;
                            }
                        }
                    }
                }
                AddUakUsableQuantityAsCandidateItems(cjuListResult, activeJob, activeJobOperation);
            }

            if (cjuListResult.Count > 0)
            {
                #region order current list
                // LINQ OrderBy is a stable sort, so lots with the same start keep the order in
                // which they were added. ReduceConsuming walks lots in this time order when it
                // subtracts consumption.
                cjuListResult = System.Linq.Enumerable.ToList(
                    cjuListResult.OrderBy(x => x.StartDate));
                #endregion order current list
            }
            // Runs on both paths, including an empty list. It acts only when forPrevOpr is false
            // and the job has consuming records.
            ReduceConsuming(cjuListResult, activeJob, forPrevOpr);
            return cjuListResult;
        }

        private static List<CandidateUsageClass> GetLotValueListForMultipleProcessorMachine(IJob activeJob, IOperation activeJobOperation, IMachine activeJobOperationMachine, IProduct activeProduct, double availableQuantityOfCandidateJob, double QuantityToNextOperationAsQuUnit1)
        {
            // Multiple-processor machines produce lots exactly like single processors. The
            // processor division affects only the unit run time priced inside.
            return GetLotValueListForSingleMachine(activeJob, activeJobOperation, activeJobOperationMachine, activeProduct, availableQuantityOfCandidateJob, QuantityToNextOperationAsQuUnit1);
        }

        /// <summary>
        /// Builds oven lots from whole batches. Pieces that FindRelatedJsiForOven ties to an
        /// earlier piece are skipped as lot sources, and the remaining pieces on the machine are
        /// accumulated in index order. A lot is emitted each time the running total reaches the lot
        /// size or the last piece is reached. Each lot keeps the whole accumulated total rather
        /// than being cut to the lot size.
        /// </summary>
        private static List<CandidateUsageClass> GetLotValueListForOven(IJob activeJob, IOperation activeJobOperation, IMachine activeJobOperationMachine, IProduct activeProduct, double availableQuantityOfCandidateJob, double QuantityToNextOperationAsQuUnit1)
        {
            List<CandidateUsageClass> cjuListResult = new List<CandidateUsageClass>();
            double quantity = 0;
            CandidateUsageClass cju;
            IJobScheduleInfoList jsiList = activeJobOperation.ScheduleInfoList;
            if (jsiList != null)
            {
                // Lots are split only when a positive lot size exists and the available quantity
                // exceeds it beyond the tolerance. Otherwise a single lot is produced in the
                // branch further down.
                if (CompareValue(QuantityToNextOperationAsQuUnit1, 0) == 1 && CompareValue(availableQuantityOfCandidateJob, QuantityToNextOperationAsQuUnit1) == 1)
                {
                    // For an oven, the time for one unit with set size 1 is one full batch
                    // RunTime. FindRelatedJsiForOven uses it as the limit for grouping short
                    // pieces.
                    double unitRunTimesAsMilliSec = GetJobOperationRunTimeForQuantityAsMilliSeconds(activeJob, activeJobOperation, activeJobOperationMachine, activeProduct, 1, 1);
                    if (CompareValue(unitRunTimesAsMilliSec, 0) == 1)
                    {
                        Dictionary<int, List<int>> relatedIndexes = FindRelatedJsiForOven(jsiList, activeJobOperation, activeJobOperationMachine, unitRunTimesAsMilliSec);

                        List<int> indexesInMachine = new List<int>();
                        for (int index = 0; index < jsiList.JobScheduleInfoCount; index++)
                        {
                            IJobScheduleInfo jsi = jsiList.GetScheduleInfo(index);
                            if (jsi != null)
                            {
                                // A piece counts when it is a non-UAK sitSchedule piece on this
                                // machine and does not appear as a child in any related group.
                                if (jsi.MachineCode == activeJobOperationMachine.Code && jsi.ScheduleInfoType == TScheduleInfoType.sitSchedule && !jsi.IsUAKRecord && !relatedIndexes.Values.Any(x => x.Contains(index)))
                                {
                                    indexesInMachine.Add(index);
                                }
                            }
                        }
                        indexesInMachine = indexesInMachine.OrderBy(x => x).ToList();

                        quantity = 0;
                        DateTime cjstart = DateTime.MinValue;
                        for (int index = 0; index < indexesInMachine.Count; index++)
                        {
                            #region Use current jsi in fk list
                            int currentIndex = indexesInMachine.ElementAt(index);
                            IJobScheduleInfo jsi = jsiList.GetScheduleInfo(currentIndex);
                            if (jsi != null)
                            {
                                #region find start date
                                // A lot starts at the first piece added after the running total
                                // was reset to 0.
                                if (CompareValue(quantity, 0) == 0)
                                {
                                    cjstart = jsi.StartDate;
                                }
                                #endregion find start date

                                quantity += jsi.OperationQuantity;

                                #region if the remaining is greater or equal to the QuantityToNextOperation create lotvalue item
                                // With a lot size of 100 and pieces of 60, 60 and 30 units, the
                                // first lot carries 120 units, and the last piece alone forms a
                                // lot of 30.
                                if (CompareValue(quantity, QuantityToNextOperationAsQuUnit1) > -1 || (index == indexesInMachine.Count - 1 && CompareValue(quantity, 0) == 1))
                                {
                                    cju = new CandidateUsageClass(activeJob, activeJobOperation, activeJobOperationMachine.Code, jsi.UsingProcessorCount);
                                    cju.StartDate = cjstart;
                                    // When the closing piece heads a related group, the lot ends
                                    // where the group's last child ends, so the lot covers the
                                    // whole group.
                                    if (relatedIndexes.ContainsKey(currentIndex))
                                    {
                                        List<int> relJsilist = relatedIndexes[currentIndex];
                                        if (relJsilist.Count > 0)
                                            jsi = jsiList.GetScheduleInfo(relJsilist.Last());
                                    }
                                    cju.EndDate = jsi.EndDate;
                                    // cjstart takes this end, but because the total is reset
                                    // below, the next counted piece replaces it with its own
                                    // start.
                                    cjstart = cju.EndDate;
                                    cju.Quantity = quantity;
                                    cjuListResult.Add(cju);
                                    quantity = 0;
                                }
                                #endregion if the remaining is greater or equal to the QuantityToNextOperation create lotvalue item

                            }
                            #endregion Use current jsi in fk list
                        }
                    }
                    else
                    {
                        // A non-positive unit run time cannot size batches and is reported
                        // instead.
                        throw new BaseAlgorithmException("Operasyonun birim üretim süresi 0 olarak hesaplanmıştır", "GetLotValueListForSingleMachine");
                    }
                }
                else if (CompareValue(availableQuantityOfCandidateJob, 0) == 1)
                {
                    // Unsplit case: one lot from the start of the first sitSchedule piece in the
                    // list, on whatever machine, up to the operation's CompletionTime, carrying
                    // the full available quantity.
                    for (int i = 0; i < jsiList.JobScheduleInfoCount; i++)
                    {
                        IJobScheduleInfo fjsi = jsiList.GetScheduleInfo(i);
                        if (fjsi != null && fjsi.ScheduleInfoType == TScheduleInfoType.sitSchedule)
                        {
                            cju = new CandidateUsageClass(activeJob, activeJobOperation, activeJobOperationMachine.Code, fjsi.UsingProcessorCount);
                            cju.StartDate = fjsi.StartDate;
                            cju.EndDate = activeJobOperation.CompletionTime;
                            cju.Quantity = availableQuantityOfCandidateJob;
                            cjuListResult.Add(cju);
                            break;
                        }
                    }
                }
            }
            return cjuListResult;
        }

        /// <summary>
        /// Boiler lots are built exactly like oven lots, with the same batch grouping through
        /// FindRelatedJsiForOven. A change to either builder needs the same change in the other.
        /// </summary>
        private static List<CandidateUsageClass> GetLotValueListForBoiler(IJob activeJob, IOperation activeJobOperation, IMachine activeJobOperationMachine, IProduct activeProduct, double availableQuantityOfCandidateJob, double QuantityToNextOperationAsQuUnit1)
        {
            List<CandidateUsageClass> cjuListResult = new List<CandidateUsageClass>();
            double quantity = 0;
            CandidateUsageClass cju;
            IJobScheduleInfoList jsiList = activeJobOperation.ScheduleInfoList;
            if (jsiList != null)
            {
                // Splits only under the same lot-size and available-quantity conditions as the
                // oven builder.
                if (CompareValue(QuantityToNextOperationAsQuUnit1, 0) == 1 && CompareValue(availableQuantityOfCandidateJob, QuantityToNextOperationAsQuUnit1) == 1)
                {
                    double unitRunTimesAsMilliSec = GetJobOperationRunTimeForQuantityAsMilliSeconds(activeJob, activeJobOperation, activeJobOperationMachine, activeProduct, 1, 1);
                    if (CompareValue(unitRunTimesAsMilliSec, 0) == 1)
                    {
                        Dictionary<int, List<int>> relatedIndexes = FindRelatedJsiForOven(jsiList, activeJobOperation, activeJobOperationMachine, unitRunTimesAsMilliSec);

                        List<int> indexesInMachine = new List<int>();
                        for (int index = 0; index < jsiList.JobScheduleInfoCount; index++)
                        {
                            IJobScheduleInfo jsi = jsiList.GetScheduleInfo(index);
                            if (jsi != null)
                            {
                                if (jsi.MachineCode == activeJobOperationMachine.Code && jsi.ScheduleInfoType == TScheduleInfoType.sitSchedule && !jsi.IsUAKRecord && !relatedIndexes.Values.Any(x => x.Contains(index)))
                                {
                                    indexesInMachine.Add(index);
                                }
                            }
                        }
                        indexesInMachine = indexesInMachine.OrderBy(x => x).ToList();

                        quantity = 0;
                        DateTime cjstart = DateTime.MinValue;
                        for (int index = 0; index < indexesInMachine.Count; index++)
                        {
                            #region Use current jsi in fk list
                            int currentIndex = indexesInMachine.ElementAt(index);
                            IJobScheduleInfo jsi = jsiList.GetScheduleInfo(currentIndex);
                            if (jsi != null)
                            {
                                #region find start date
                                if (CompareValue(quantity, 0) == 0)
                                {
                                    cjstart = jsi.StartDate;
                                }
                                #endregion find start date

                                quantity += jsi.OperationQuantity;

                                #region if the remaining is greater or equal to the QuantityToNextOperation create lotvalue item
                                // Same emission rule: the running total closes a lot at the lot
                                // size or at the last counted piece.
                                if (CompareValue(quantity, QuantityToNextOperationAsQuUnit1) > -1 || (index == indexesInMachine.Count - 1 && CompareValue(quantity, 0) == 1))
                                {
                                    cju = new CandidateUsageClass(activeJob, activeJobOperation, activeJobOperationMachine.Code, jsi.UsingProcessorCount);
                                    cju.StartDate = cjstart;
                                    if (relatedIndexes.ContainsKey(currentIndex))
                                    {
                                        List<int> relJsilist = relatedIndexes[currentIndex];
                                        if (relJsilist.Count > 0)
                                            jsi = jsiList.GetScheduleInfo(relJsilist.Last());
                                    }
                                    cju.EndDate = jsi.EndDate;
                                    cjstart = cju.EndDate;
                                    cju.Quantity = quantity;
                                    cjuListResult.Add(cju);
                                    quantity = 0;
                                }
                                #endregion if the remaining is greater or equal to the QuantityToNextOperation create lotvalue item

                            }
                            #endregion Use current jsi in fk list
                        }
                    }
                    else
                    {
                        throw new BaseAlgorithmException("Operasyonun birim üretim süresi 0 olarak hesaplanmıştır", "GetLotValueListForSingleMachine");
                    }
                }
                else if (CompareValue(availableQuantityOfCandidateJob, 0) == 1)
                {
                    for (int i = 0; i < jsiList.JobScheduleInfoCount; i++)
                    {
                        IJobScheduleInfo fjsi = jsiList.GetScheduleInfo(i);
                        if (fjsi != null && fjsi.ScheduleInfoType == TScheduleInfoType.sitSchedule)
                        {
                            cju = new CandidateUsageClass(activeJob, activeJobOperation, activeJobOperationMachine.Code, fjsi.UsingProcessorCount);
                            cju.StartDate = fjsi.StartDate;
                            // Unsplit boiler output likewise ends at the operation's
                            // CompletionTime rather than at a piece end.
                            cju.EndDate = activeJobOperation.CompletionTime;
                            cju.Quantity = availableQuantityOfCandidateJob;
                            cjuListResult.Add(cju);
                            break;
                        }
                    }
                }
            }
            return cjuListResult;
        }

        /// <summary>
        /// Exact-match lookup for ReduceConsuming: same machine code, identical StartDate, and a
        /// lot quantity no larger than the consumed quantity within tolerance. A consumer that took
        /// 50 matches a lot of 50 but not one of 60. Only a match is removed whole.
        /// </summary>
        private static CandidateUsageClass find(List<CandidateUsageClass> cjuListResult, IConsumingJob consumingJob)
        {
            return cjuListResult.FirstOrDefault(lvalue => consumingJob.MachineCode == lvalue.MachineCode
                && DateTime.Compare(consumingJob.StartDate, lvalue.StartDate) == 0
                && !(CompareValue(consumingJob.Quantitiy, lvalue.Quantity) < 0));
        }

        /// <summary>
        /// Fırın tipli makinelerde kullanılır.
        /// Belirtilen makinede çizelgelenmiş parçacıklardan, aynı miktarlı olup birim işlem süresi içine sığan
        /// ardışık parçacıklar bulunur. Dönen dictionary'de anahtar ilk parçacığın indeksi,
        /// değer ise ona bağlı parçacıkların indeksleridir.
        /// </summary>
        private static Dictionary<int, List<int>> FindRelatedJsiForOven(IJobScheduleInfoList activeJsiList, IOperation operation, IMachine activeJobOperationMachine, double unitRunTimeAsMilliseconds)
        {
            // A piece whose duration does not exceed one unit run time can start a group. Later
            // pieces on the same machine with the same quantity, starting at or after the group's
            // current end, are attached while the group's total duration stays within one run.
            // With a 60-minute run, a 40-minute piece of 50 units at index 0 and a 20-minute piece
            // of 50 units at index 2 form one group keyed 0, with child 2.
            try
            {
                Dictionary<int, List<int>> relationalJsiIndexes = new Dictionary<int, List<int>>();
                // Children are recorded here so the outer walk skips them and they cannot start a
                // group of their own.
                List<int> usedIndexList = new List<int>();
                double sumQuantity = 0;
                int index = 0;
                // This holds the total non-UAK quantity of the whole list across
                // all machines. The walk stops once that much has been summed on this machine or
                // the list ends.
                double totalJSIQuantity = activeJsiList.GetScheduledQuantity();
                while (sumQuantity < totalJSIQuantity && index < activeJsiList.JobScheduleInfoCount)
                {
                    IJobScheduleInfo currentJSI = activeJsiList.GetScheduleInfo(index);
                    // Only sitSchedule pieces on this machine add to the walked quantity or start
                    // a group; UAK pieces are not excluded here.
                    if (currentJSI != null && currentJSI.MachineCode == activeJobOperationMachine.Code && currentJSI.ScheduleInfoType == TScheduleInfoType.sitSchedule)
                    {
                        sumQuantity += currentJSI.OperationQuantity;
                        double unitRunTimeofCurrentJSI = (currentJSI.EndDate - currentJSI.StartDate).TotalMilliseconds;
                        // A piece longer than one unit run time stays on its own and starts no
                        // group.
                        if (unitRunTimeofCurrentJSI <= unitRunTimeAsMilliseconds)
                        {
                            DateTime groupEndDate = currentJSI.EndDate;
                            for (int smallerPartIndex = index + 1; smallerPartIndex < activeJsiList.JobScheduleInfoCount; smallerPartIndex++)
                            {
                                IJobScheduleInfo smallerPartJSI = activeJsiList.GetScheduleInfo(smallerPartIndex);
                                if (smallerPartJSI != null)
                                {
                                    double unitRunTimeofCurrentSmallerPartJSI = (smallerPartJSI.EndDate - smallerPartJSI.StartDate).TotalMilliseconds;
                                    // The candidate is compared with the head piece's quantity,
                                    // not the previous child's, and must not overlap the group's
                                    // current end.
                                    if (smallerPartJSI.MachineCode == activeJobOperationMachine.Code && CompareValue(currentJSI.OperationQuantity, smallerPartJSI.OperationQuantity) == 0 && smallerPartJSI.StartDate >= groupEndDate && unitRunTimeofCurrentJSI + unitRunTimeofCurrentSmallerPartJSI <= unitRunTimeAsMilliseconds)
                                    {
                                        unitRunTimeofCurrentJSI += unitRunTimeofCurrentSmallerPartJSI;
                                        groupEndDate = smallerPartJSI.EndDate;
                                        usedIndexList.Add(smallerPartIndex);
                                        if (relationalJsiIndexes.ContainsKey(index))
                                        {
                                            relationalJsiIndexes[index].Add(smallerPartIndex);
                                        }
                                        else
                                        {
                                            List<int> childList = new List<int>();
                                            childList.Add(smallerPartIndex);
                                            relationalJsiIndexes.Add(index, childList);
                                        }
                                    }

                                    // Once the group's duration equals one run within the
                                    // tolerance, the search for more children of this head stops.
                                    if (CompareValue(unitRunTimeofCurrentJSI, unitRunTimeAsMilliseconds) == 0)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // Advances past the current piece and then over any indexes already taken as
                    // children.
                    index++;
                    for (; usedIndexList.Contains(index) && index < activeJsiList.JobScheduleInfoCount; index++)
                    {
                    }
                }
                return relationalJsiIndexes;
            }
            catch (Exception ex)
            {
                throw new BaseAlgorithmException("Fırın tipli makinede çizelgelenmiş ilişkili iş parçacıklarının bulunması sırasında hata", "FindRelatedJsiForOven", ex);
            }
        }

        /// <summary>
        /// Builds lots for continuous ovens and assembly lines. Without set information it uses the
        /// machine-timed builder GetLotValueListForContinuousOvenOld. With set information, the
        /// first entry's policy chooses between cutting lots at piece ends and timing each lot by
        /// the number of sets it needs.
        /// </summary>
        private static List<CandidateUsageClass> GetLotValueListForContinuousOven(IJob activeJob, IOperation activeJobOperation, IMachine activeJobOperationMachine, IProduct activeProduct, double availableQuantityOfCandidateJob, double QuantityToNextOperationAsQuUnit1, List<LotValueSetInfoForContinuousOven> pLotValueSetInfoForContinuousOvenList)
        {
            if (pLotValueSetInfoForContinuousOvenList == null)
            {
                return GetLotValueListForContinuousOvenOld(activeJob, activeJobOperation, activeJobOperationMachine, activeProduct, availableQuantityOfCandidateJob, QuantityToNextOperationAsQuUnit1);
            }
            List<CandidateUsageClass> cjuListResult = new List<CandidateUsageClass>();

            bool isFirstCandidate;
            bool isFirstTime = true;
            double remindNumericPart;
            double symRemNumPart = 0;
            double quantity = 0;
            CandidateUsageClass cju;
            // Works only on the machine-based schedule list of this machine.
            IJobScheduleInfoList jobBasedList = activeJobOperation.GetMachineBasedScheduleInfoList(activeJobOperationMachine.Code);
            if (jobBasedList != null)
            {
                // Splitting needs a positive lot size, an available quantity above it and a
                // non-empty set list; otherwise the single-lot branch below applies.
                if (CompareValue(QuantityToNextOperationAsQuUnit1, 0) == 1 && CompareValue(availableQuantityOfCandidateJob, QuantityToNextOperationAsQuUnit1) == 1 && pLotValueSetInfoForContinuousOvenList != null && pLotValueSetInfoForContinuousOvenList.Count > 0)
                {
                    // Only the first set entry decides the policy for the whole list.
                    LotValueSetInfoForContinuousOven pVLotValueSetInfoForContinuousOven = pLotValueSetInfoForContinuousOvenList.First();
                    // Under the choose-a-different-set-each-cycle policy, lot times are not
                    // computed from cycle times: every lot cut from a piece ends at that piece's
                    // EndDate.
                    if (pVLotValueSetInfoForContinuousOven.ContinuousOvenSchedulingPolicy == TContinuousOvenSchedulingPolicy.cospChooseDiffirentSetInEachCycle)
                    {
                        IJobScheduleInfo fjsi = jobBasedList.GetFirstScheduleInfoOnMachine(activeJobOperationMachine.Code);
                        if (fjsi != null)
                        {
                            DateTime currentStartDate = fjsi.StartDate;
                            for (int index = 0; index < jobBasedList.JobScheduleInfoCount; index++)
                            {
                                isFirstCandidate = true;
                                IJobScheduleInfo jsi = jobBasedList.GetScheduleInfo(index);
                                if (jsi != null && jsi.MachineCode == activeJobOperationMachine.Code && jsi.ScheduleInfoType == TScheduleInfoType.sitSchedule && !jsi.IsUAKRecord)
                                {
                                    if (CompareValue(quantity, 0) == 0)
                                    {
                                        currentStartDate = jsi.StartDate;
                                    }

                                    quantity += jsi.OperationQuantity;
                                    // Whole lots are cut from the running total while it is at
                                    // least one lot size, and the remainder carries into the next
                                    // piece.
                                    for (; CompareValue(quantity, QuantityToNextOperationAsQuUnit1) > -1; quantity -= QuantityToNextOperationAsQuUnit1)
                                    {
                                        cju = new CandidateUsageClass(activeJob, activeJobOperation, activeJobOperationMachine.Code, jsi.UsingProcessorCount);
                                        cju.StartDate = currentStartDate;
                                        // Several lots cut from the same piece all end at its
                                        // EndDate. After the first, the start equals that end as
                                        // well, which gives zero-length lots.
                                        cju.EndDate = jsi.EndDate;
                                        currentStartDate = cju.EndDate;

                                        cju.Quantity = QuantityToNextOperationAsQuUnit1;
                                        #region Aynı kalma
                                        // A zero-length lot that starts where the previous lot
                                        // starts is merged into it. With a lot size of 10 and one
                                        // 10:00–12:00 piece of 35 units, lot one is 10:00–12:00
                                        // with 10 units. Lot two, 12:00–12:00, absorbs the third
                                        // cut to hold 20, and the leftover 5 is added to it
                                        // afterwards.
                                        if (cju.StartDate == cju.EndDate && cjuListResult.Count > 0 && cjuListResult.Last().StartDate == cju.StartDate)
                                        {
                                            cjuListResult.Last().Quantity += cju.Quantity;
                                        }
                                        else
                                        {
                                            cjuListResult.Add(cju);
                                        }
                                        #endregion Aynı kalma
                                    }
                                    // On the last schedule piece of the list, any leftover below one
                                    // lot is added to the last lot. If no lot was cut at all, the
                                    // leftover becomes the only lot.
                                    if (IsLastScheduleInfoOnMachine(jobBasedList, index, activeJobOperationMachine.Code) && CompareValue(quantity, 0) == 1)
                                    {
                                        if (cjuListResult.Count > 0)
                                            cjuListResult.Last().Quantity += quantity;
                                        else
                                        {
                                            cju = new CandidateUsageClass(activeJob, activeJobOperation, activeJobOperationMachine.Code, jsi.UsingProcessorCount);
                                            cju.StartDate = jsi.StartDate;
                                            cju.EndDate = jsi.EndDate;
                                            currentStartDate = cju.EndDate;
                                            cju.Quantity = quantity;
                                            cjuListResult.Add(cju);
                                            quantity = 0;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Set-based timing: the lot size and the set quantity are expressed in the
                        // machine's unit, and the set's cycle and run times are read as seconds
                        // and converted to milliseconds.
                        double quUnitLotSize = GetQuantityAsMachineProductionQuantityUnit(activeJob.Product, activeJobOperationMachine, QuantityToNextOperationAsQuUnit1);
                        double productionQuantityForSetupWhenAvailable = GetQuantityAsMachineProductionQuantityUnit(activeJob.Product, activeJobOperationMachine, pVLotValueSetInfoForContinuousOven.SetQuantity);
                        double cycleTimeForSetupWhenAvailable = ConvertTimeToMilliSecond(pVLotValueSetInfoForContinuousOven.CycleTime, TTimeUnit.tuSecond);
                        double productionQuantityRunTime = ConvertTimeToMilliSecond(pVLotValueSetInfoForContinuousOven.RunTime, TTimeUnit.tuSecond);
                        // Both times must be positive; otherwise an exception reports a zero run
                        // or cycle time.
                        if (CompareValue(productionQuantityRunTime, 0) == 1 && CompareValue(cycleTimeForSetupWhenAvailable, 0) == 1)
                        {
                            IJobScheduleInfo fjsi = jobBasedList.GetFirstScheduleInfoOnMachine(activeJobOperationMachine.Code);
                            if (fjsi != null)
                            {
                                DateTime currentStartDate = fjsi.StartDate;
                                for (int index = 0; index < jobBasedList.JobScheduleInfoCount; index++)
                                {
                                    // When the current start passes the active set entry's
                                    // EndDate, the next entry's set quantity takes over. The cycle
                                    // and run times keep the values read from the first entry.
                                    // After the last entry nothing changes.
                                    if (currentStartDate >= pVLotValueSetInfoForContinuousOven.EndDate)
                                    {
                                        int ind = pLotValueSetInfoForContinuousOvenList.IndexOf(pVLotValueSetInfoForContinuousOven);
                                        if (ind < pLotValueSetInfoForContinuousOvenList.Count - 1)
                                        {
                                            pVLotValueSetInfoForContinuousOven = pLotValueSetInfoForContinuousOvenList[ind + 1];
                                            productionQuantityForSetupWhenAvailable = GetQuantityAsMachineProductionQuantityUnit(activeJob.Product, activeJobOperationMachine, pVLotValueSetInfoForContinuousOven.SetQuantity);
                                        }
                                    }
                                    isFirstCandidate = true;
                                    IJobScheduleInfo jsi = jobBasedList.GetScheduleInfo(index);
                                    if (jsi != null && jsi.MachineCode == activeJobOperationMachine.Code && jsi.ScheduleInfoType == TScheduleInfoType.sitSchedule && !jsi.IsUAKRecord)
                                    {
                                        if (CompareValue(quantity, 0) == 0)
                                        {
                                            currentStartDate = jsi.StartDate;
                                        }
                                        // The units carried in from earlier pieces are converted
                                        // into the machine's unit for timing this piece's first
                                        // lot.
                                        remindNumericPart = quantity;
                                        remindNumericPart = GetQuantityAsMachineProductionQuantityUnit(activeJob.Product, activeJobOperationMachine, remindNumericPart);
                                        quantity += jsi.OperationQuantity;
                                        for (; CompareValue(quantity, QuantityToNextOperationAsQuUnit1) > -1; quantity -= QuantityToNextOperationAsQuUnit1)
                                        {
                                            cju = new CandidateUsageClass(activeJob, activeJobOperation, activeJobOperationMachine.Code, jsi.UsingProcessorCount);
                                            cju.StartDate = currentStartDate;
                                            if (isFirstCandidate)
                                            {
                                                // The very first lot pays the run time for its first
                                                // set and one cycle for each further set. With a lot
                                                // of 25, a set of 10, a 5-minute cycle and a
                                                // 30-minute run, ceiling(15 ÷ 10) = 2 cycles, so the
                                                // lot ends 40 minutes after the piece start. The
                                                // unused capacity of its last set, 2 × 10 + 10 − 25
                                                // = 5, is carried in symRemNumPart.
                                                if (isFirstTime)
                                                {
                                                    cju.EndDate = jsi.StartDate.AddMilliseconds(cycleTimeForSetupWhenAvailable * Math.Ceiling((quUnitLotSize - productionQuantityForSetupWhenAvailable) / productionQuantityForSetupWhenAvailable) + productionQuantityRunTime);
                                                    symRemNumPart = (Math.Ceiling((quUnitLotSize - productionQuantityForSetupWhenAvailable) / productionQuantityForSetupWhenAvailable) * productionQuantityForSetupWhenAvailable) + productionQuantityForSetupWhenAvailable - quUnitLotSize;
                                                    isFirstTime = false;
                                                }
                                                else
                                                {
                                                    // The first lot of a later piece needs cycles only
                                                    // for what the spare capacity and the carried units
                                                    // do not cover. Its end is counted from the piece's
                                                    // start.
                                                    cju.EndDate = jsi.StartDate.AddMilliseconds(cycleTimeForSetupWhenAvailable * Math.Ceiling((quUnitLotSize - symRemNumPart - remindNumericPart) / productionQuantityForSetupWhenAvailable));
                                                    symRemNumPart = (Math.Ceiling(((quUnitLotSize - symRemNumPart - remindNumericPart)) / productionQuantityForSetupWhenAvailable) * productionQuantityForSetupWhenAvailable) - (quUnitLotSize - symRemNumPart - remindNumericPart);
                                                }

                                                isFirstCandidate = false;
                                            }
                                            else
                                            {
                                                // Later lots in the same piece chain on from the
                                                // previous end. With 5 spare units, a lot of 25
                                                // needs ceiling(20 ÷ 10) = 2 cycles and leaves 0
                                                // spare; the next lot needs 3 cycles and leaves 5
                                                // spare.
                                                cju.EndDate = cju.StartDate.AddMilliseconds(cycleTimeForSetupWhenAvailable * Math.Ceiling((quUnitLotSize - symRemNumPart) / productionQuantityForSetupWhenAvailable));
                                                symRemNumPart = (Math.Ceiling(((quUnitLotSize - symRemNumPart)) / productionQuantityForSetupWhenAvailable) * productionQuantityForSetupWhenAvailable) - (quUnitLotSize - symRemNumPart);
                                            }

                                            currentStartDate = cju.EndDate;
                                            cju.Quantity = QuantityToNextOperationAsQuUnit1;
                                            #region Aynı kalma
                                            if (cju.StartDate == cju.EndDate && cjuListResult.Count > 0 && cjuListResult.Last().StartDate == cju.StartDate)
                                            {
                                                cjuListResult.Last().Quantity += cju.Quantity;
                                            }
                                            else
                                            {
                                                cjuListResult.Add(cju);
                                            }
                                            #endregion Aynı kalma
                                        }
                                        // Here the leftover on the last piece becomes a separate
                                        // lot instead of being merged into the previous one.
                                        if (IsLastScheduleInfoOnMachine(jobBasedList, index, activeJobOperationMachine.Code) && CompareValue(quantity, 0) == 1)
                                        {
                                            cju = new CandidateUsageClass(activeJob, activeJobOperation, activeJobOperationMachine.Code, jsi.UsingProcessorCount);
                                            cju.StartDate = currentStartDate;
                                            // If the leftover is at least the piece's own
                                            // quantity, no lot was cut from this piece, and timing
                                            // runs from the piece start for the piece's quantity.
                                            // Otherwise timing runs from the current start for the
                                            // leftover. Either way the cost is one cycle per unit
                                            // in the machine's unit.
                                            if (CompareValue(quantity, jsi.OperationQuantity) > -1)
                                            {
                                                double quUnitQuantity = GetQuantityAsMachineProductionQuantityUnit(activeJob.Product, activeJobOperationMachine, jsi.OperationQuantity);
                                                cju.EndDate = jsi.StartDate.AddMilliseconds(cycleTimeForSetupWhenAvailable * quUnitQuantity);
                                            }
                                            else
                                            {
                                                double quUnitQuantity = GetQuantityAsMachineProductionQuantityUnit(activeJob.Product, activeJobOperationMachine, quantity);
                                                cju.EndDate = cju.StartDate.AddMilliseconds(cycleTimeForSetupWhenAvailable * quUnitQuantity);
                                            }

                                            currentStartDate = cju.EndDate;
                                            cju.Quantity = quantity;
                                            cjuListResult.Add(cju);
                                            quantity = 0;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            throw new BaseAlgorithmException("Operasyonun birim üretim süresive ya çevrim süresi 0 olarak hesaplanmıştır", "GetLotValueListForContinuousOven");
                        }
                    }
                }
                else if (CompareValue(availableQuantityOfCandidateJob, 0) == 1)
                {
                    // Unsplit output: one lot from the first sitSchedule piece's start to the
                    // operation's CompletionTime.
                    for (int i = 0; i < jobBasedList.JobScheduleInfoCount; i++)
                    {
                        IJobScheduleInfo fjsi = jobBasedList.GetScheduleInfo(i);
                        if (fjsi != null && fjsi.ScheduleInfoType == TScheduleInfoType.sitSchedule)
                        {
                            cju = new CandidateUsageClass(activeJob, activeJobOperation, activeJobOperationMachine.Code, fjsi.UsingProcessorCount);
                            cju.StartDate = fjsi.StartDate;
                            cju.EndDate = activeJobOperation.CompletionTime;
                            cju.Quantity = availableQuantityOfCandidateJob;
                            cjuListResult.Add(cju);
                            break;
                        }
                    }
                }
            }
            return cjuListResult;
        }

        /// <summary>
        /// Machine-timed continuous builder, used when no set information is given. The first unit
        /// of the first lot costs the machine's RunTime and every further unit one CycleTime; later
        /// lots cost one cycle per unit.
        /// </summary>
        private static List<CandidateUsageClass> GetLotValueListForContinuousOvenOld(IJob activeJob, IOperation activeJobOperation, IMachine activeJobOperationMachine, IProduct activeProduct, double availableQuantityOfCandidateJob, double QuantityToNextOperationAsQuUnit1)
        {
            List<CandidateUsageClass> cjuListResult = new List<CandidateUsageClass>();
            bool isFirstCandidate;
            bool isFirstTime = true;
            double remindNumericPart;
            double quantity = 0;
            CandidateUsageClass cju;
            IJobScheduleInfoList jobBasedList = activeJobOperation.GetMachineBasedScheduleInfoList(activeJobOperationMachine.Code);
            if (jobBasedList != null)
            {
                // The lot size is converted to the machine's unit once, before the split condition
                // is checked.
                double quUnitLotSize = GetQuantityAsMachineProductionQuantityUnit(activeJob.Product, activeJobOperationMachine, QuantityToNextOperationAsQuUnit1);
                if (CompareValue(QuantityToNextOperationAsQuUnit1, 0) == 1 && CompareValue(availableQuantityOfCandidateJob, QuantityToNextOperationAsQuUnit1) == 1)
                {
                    double cycleTime = ConvertTimeToMilliSecond(activeJobOperationMachine.CycleTime, activeJobOperationMachine.CycleTimeUnit);
                    double runTime = ConvertTimeToMilliSecond(activeJobOperationMachine.RunTime, activeJobOperationMachine.RunTimeUnit);
                    if (CompareValue(runTime, 0) == 1 && CompareValue(cycleTime, 0) == 1)
                    {
                        IJobScheduleInfo fjsi = jobBasedList.GetFirstScheduleInfoOnMachine(activeJobOperationMachine.Code);
                        if (fjsi != null)
                        {
                            DateTime currentStartDate = fjsi.StartDate;
                            for (int index = 0; index < jobBasedList.JobScheduleInfoCount; index++)
                            {
                                isFirstCandidate = true;
                                IJobScheduleInfo jsi = jobBasedList.GetScheduleInfo(index);
                                if (jsi != null && jsi.MachineCode == activeJobOperationMachine.Code && jsi.ScheduleInfoType == TScheduleInfoType.sitSchedule && !jsi.IsUAKRecord)
                                {
                                    if (CompareValue(quantity, 0) == 0)
                                    {
                                        currentStartDate = jsi.StartDate;
                                    }
                                    remindNumericPart = quantity;
                                    remindNumericPart = GetQuantityAsMachineProductionQuantityUnit(activeJob.Product, activeJobOperationMachine, remindNumericPart);
                                    quantity += jsi.OperationQuantity;
                                    // Same cutting loop as the other builders: whole lots are cut
                                    // while the running total reaches the lot size.
                                    for (; CompareValue(quantity, QuantityToNextOperationAsQuUnit1) > -1; quantity -= QuantityToNextOperationAsQuUnit1)
                                    {
                                        cju = new CandidateUsageClass(activeJob, activeJobOperation, activeJobOperationMachine.Code, jsi.UsingProcessorCount);
                                        cju.StartDate = currentStartDate;
                                        if (isFirstCandidate)
                                        {
                                            if (isFirstTime)
                                            {
                                                // With a carry below 1 unit, the first lot ends
                                                // after (lot − 1) cycles plus the run time scaled by
                                                // the missing fraction of a unit. A lot of 10 with a
                                                // 1-minute cycle, a 20-minute run and no carry gives
                                                // 9 + 20 = 29 minutes. With a carry of at least one
                                                // unit, only lot − carry cycles are needed, so a
                                                // carry of 3 gives 7 minutes.
                                                if (remindNumericPart >= 1)
                                                {
                                                    cju.EndDate = jsi.StartDate.AddMilliseconds(cycleTime * (quUnitLotSize - (remindNumericPart - 1) - 1));
                                                }
                                                else
                                                    cju.EndDate = jsi.StartDate.AddMilliseconds(cycleTime * (quUnitLotSize - 1) + runTime * (1 - remindNumericPart));
                                                isFirstTime = false;
                                            }
                                            else
                                                cju.EndDate = jsi.StartDate.AddMilliseconds(cycleTime * (quUnitLotSize - remindNumericPart));

                                            isFirstCandidate = false;
                                        }
                                        else
                                        {
                                            // Further lots in the same piece follow directly at
                                            // one cycle per unit.
                                            cju.EndDate = cju.StartDate.AddMilliseconds(cycleTime * quUnitLotSize);
                                        }

                                        currentStartDate = cju.EndDate;
                                        cju.Quantity = QuantityToNextOperationAsQuUnit1;
                                        cjuListResult.Add(cju);
                                    }
                                    // The leftover on the last piece becomes its own lot, timed at
                                    // one cycle per unit from the piece start or from the current
                                    // start, as in the set-based builder.
                                    if (IsLastScheduleInfoOnMachine(jobBasedList, index, activeJobOperationMachine.Code) && CompareValue(quantity, 0) == 1)
                                    {
                                        cju = new CandidateUsageClass(activeJob, activeJobOperation, activeJobOperationMachine.Code, jsi.UsingProcessorCount);
                                        cju.StartDate = currentStartDate;
                                        if (CompareValue(quantity, jsi.OperationQuantity) > -1)
                                        {
                                            double quUnitQuantity = GetQuantityAsMachineProductionQuantityUnit(activeJob.Product, activeJobOperationMachine, jsi.OperationQuantity);
                                            cju.EndDate = jsi.StartDate.AddMilliseconds(cycleTime * quUnitQuantity);
                                        }
                                        else
                                        {
                                            double quUnitQuantity = GetQuantityAsMachineProductionQuantityUnit(activeJob.Product, activeJobOperationMachine, quantity);
                                            cju.EndDate = cju.StartDate.AddMilliseconds(cycleTime * quUnitQuantity);
                                        }

                                        currentStartDate = cju.EndDate;
                                        cju.Quantity = quantity;
                                        cjuListResult.Add(cju);
                                        quantity = 0;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        throw new BaseAlgorithmException("Operasyonun birim üretim süresive ya çevrim süresi 0 olarak hesaplanmıştır", "GetLotValueListForContinuousOven");
                    }
                }
                else if (CompareValue(availableQuantityOfCandidateJob, 0) == 1)
                {
                    // Unsplit output again runs from the first sitSchedule piece's start to the
                    // operation's CompletionTime.
                    for (int i = 0; i < jobBasedList.JobScheduleInfoCount; i++)
                    {
                        IJobScheduleInfo fjsi = jobBasedList.GetScheduleInfo(i);
                        if (fjsi != null && fjsi.ScheduleInfoType == TScheduleInfoType.sitSchedule)
                        {
                            cju = new CandidateUsageClass(activeJob, activeJobOperation, activeJobOperationMachine.Code, fjsi.UsingProcessorCount);
                            cju.StartDate = fjsi.StartDate;
                            cju.EndDate = activeJobOperation.CompletionTime;
                            cju.Quantity = availableQuantityOfCandidateJob;
                            cjuListResult.Add(cju);
                            break;
                        }
                    }
                }
            }
            return cjuListResult;
        }

        /// <summary>
        /// A limited-capacity subcontractor hands its output over as one lot, from the first to the
        /// last piece on this machine, carrying the machine's summed quantity.
        /// </summary>
        private static List<CandidateUsageClass> GetLotValueListForNotInfinitySubcontractor(IJob activeJob, IOperation activeJobOperation, IMachine activeJobOperationMachine, double availableQuantityOfCandidateJob)
        {
            List<CandidateUsageClass> cjuListResult = new List<CandidateUsageClass>();
            CandidateUsageClass cju;
            IJobScheduleInfoList jsiList = activeJobOperation.ScheduleInfoList;
            // Nothing is produced when the list is missing or the available quantity is not above
            // 0.
            if (jsiList != null && CompareValue(availableQuantityOfCandidateJob, 0) == 1)
            {
                IJobScheduleInfo fjsi = jsiList.GetFirstScheduleInfoOnMachine(activeJobOperationMachine.Code);
                IJobScheduleInfo ljsi = jsiList.GetLastScheduleInfoOnMachine(activeJobOperationMachine.Code);
                // The handed quantity is summed again from the operation's schedule list, with the
                // same filters used to compute the caller's value.
                double availableQuantity = jsiList.GetScheduledQuantityOnMachine(activeJobOperationMachine, activeJobOperationMachine.Code);
                if (fjsi != null && ljsi != null && CompareValue(availableQuantity, 0) == 1)
                {
                    cju = new CandidateUsageClass(activeJob, activeJobOperation, ljsi.MachineCode, ljsi.UsingProcessorCount);
                    cju.StartDate = fjsi.StartDate;
                    cju.EndDate = ljsi.EndDate;
                    cju.Quantity = availableQuantity;
                    cjuListResult.Add(cju);
                }
            }
            return cjuListResult;
        }

        /// <summary>
        /// An infinite-capacity subcontractor gets the same single lot, built line for line as for
        /// the limited case.
        /// </summary>
        private static List<CandidateUsageClass> GetLotValueListForInfinitySubcontractor(IJob activeJob, IOperation activeJobOperation, IMachine activeJobOperationMachine, double availableQuantityOfCandidateJob)
        {
            List<CandidateUsageClass> cjuListResult = new List<CandidateUsageClass>();
            CandidateUsageClass cju;
            IJobScheduleInfoList jsiList = activeJobOperation.ScheduleInfoList;
            if (jsiList != null && CompareValue(availableQuantityOfCandidateJob, 0) == 1)
            {
                IJobScheduleInfo fjsi = jsiList.GetFirstScheduleInfoOnMachine(activeJobOperationMachine.Code);
                IJobScheduleInfo ljsi = jsiList.GetLastScheduleInfoOnMachine(activeJobOperationMachine.Code);
                double availableQuantity = jsiList.GetScheduledQuantityOnMachine(activeJobOperationMachine, activeJobOperationMachine.Code);
                if (fjsi != null && ljsi != null && CompareValue(availableQuantity, 0) == 1)
                {
                    cju = new CandidateUsageClass(activeJob, activeJobOperation, ljsi.MachineCode, ljsi.UsingProcessorCount);
                    cju.StartDate = fjsi.StartDate;
                    cju.EndDate = ljsi.EndDate;
                    cju.Quantity = availableQuantity;
                    cjuListResult.Add(cju);
                }
            }
            return cjuListResult;
        }

        /// <summary>
        /// Single processor ve yada multiple processor tipli makineyi incelemiş olan operasyonlarm 
        /// üretilen parçaları bir sonraki operasyona göndermek için lot value (numeric part)
        /// oluşturuluyor ve ordalanıp geri dönüyor.
        /// </summary>
        private static List<CandidateUsageClass> GetLotValueListForSingleMachine(IJob activeJob, IOperation activeJobOperation, IMachine activeJobOperationMachine, IProduct activeProduct, double availableQuantityOfCandidateJob, double QuantityToNextOperationAsQuUnit1)
        {
            // Cuts the running total of this machine's pieces into lots of the lot size and times
            // them with the unit run time. With 1 minute per unit and lots of 10, a 10:00 piece of
            // 25 gives lots 10:00–10:10 and 10:10–10:20, with 5 carried. A later 11:00 piece of 20
            // then gives 10:20–11:05 and 11:05–11:15, and its leftover 5 closes 11:15–11:20.
            try
            {
                List<CandidateUsageClass> cjuListResult = new List<CandidateUsageClass>();
                bool isFirstCandidate;
                double remindNumericPart;
                double quantity = 0;
                CandidateUsageClass cju;
                IJobScheduleInfoList jobBasedList = activeJobOperation.GetMachineBasedScheduleInfoList(activeJobOperationMachine.Code);
                if (jobBasedList != null)
                {
                    // Splitting needs a positive lot size and an available quantity above it.
                    // Otherwise the else branch returns at most one lot covering the machine's
                    // first to last piece.
                    if (CompareValue(QuantityToNextOperationAsQuUnit1, 0) == 1 && CompareValue(availableQuantityOfCandidateJob, QuantityToNextOperationAsQuUnit1) == 1)
                    {
                        // The unit run time is priced once, for one unit on this machine with set
                        // size 1.
                        double unitRunTimeCurremt = GetJobOperationRunTimeForQuantityAsMilliSeconds(activeJob, activeJobOperation, activeJobOperationMachine, activeProduct, 1, 1);
                        if (CompareValue(unitRunTimeCurremt, 0) == 1)
                        {
                            IJobScheduleInfo jsi = jobBasedList.GetFirstScheduleInfoOnMachine(activeJobOperationMachine.Code);
                            if (jsi != null)
                            {
                                DateTime currentStartDate = jsi.StartDate;
                                for (int index = 0; index < jobBasedList.JobScheduleInfoCount; index++)
                                {
                                    isFirstCandidate = true;
                                    IJobScheduleInfo jsiCurrent = jobBasedList.GetScheduleInfo(index);
                                    if (jsiCurrent != null && jsiCurrent.MachineCode == activeJobOperationMachine.Code && jsiCurrent.ScheduleInfoType == TScheduleInfoType.sitSchedule && !jsiCurrent.IsUAKRecord)
                                    {
                                        // A lot starts at the piece where the running total
                                        // restarted from 0. While units are carried, the start
                                        // stays at the end of the previous lot.
                                        if (CompareValue(quantity, 0) == 0)
                                        {
                                            currentStartDate = jsiCurrent.StartDate;
                                        }
                                        if (activeJobOperationMachine.Code != jsiCurrent.MachineCode)
                                        {
                                            ScheduleDataModel.IMachine tmpMachine = activeJobOperation.MachineList.GetMachineByCode(jsiCurrent.MachineCode);
                                            if (tmpMachine != null)
                                                unitRunTimeCurremt = GetJobOperationRunTimeForQuantityAsMilliSeconds(activeJob, activeJobOperation, tmpMachine, activeProduct, 1, 1);
                                            else
                                                unitRunTimeCurremt = GetUnitRunTimeWithOutMachine(activeJobOperation);
                                            if (CompareValue(unitRunTimeCurremt, 0) < 1)
                                            {
                                                throw new BaseAlgorithmException("Operasyonun birim üretim süresi 0 olarak hesaplanmıştır", "GetLotValueListForSingleMachine");
                                            }
                                        }
                                        // The carry before this piece is added decides how many
                                        // units the piece's first lot still needs.
                                        remindNumericPart = quantity;
                                        quantity += jsiCurrent.OperationQuantity;
                                        for (; CompareValue(quantity, QuantityToNextOperationAsQuUnit1) > -1; quantity -= QuantityToNextOperationAsQuUnit1)
                                        {
                                            cju = new CandidateUsageClass(activeJob, activeJobOperation, activeJobOperationMachine.Code, jsiCurrent.UsingProcessorCount);
                                            cju.StartDate = currentStartDate;
                                            if (isFirstCandidate)
                                            {
                                                // The first lot cut from a piece is timed from the
                                                // piece's own start, so any idle time between pieces
                                                // falls inside its span.
                                                cju.EndDate = jsiCurrent.StartDate.AddMilliseconds(unitRunTimeCurremt * (QuantityToNextOperationAsQuUnit1 - remindNumericPart));
                                                isFirstCandidate = false;
                                            }
                                            else
                                                cju.EndDate = cju.StartDate.AddMilliseconds(unitRunTimeCurremt * QuantityToNextOperationAsQuUnit1);

                                            currentStartDate = cju.EndDate;
                                            cju.Quantity = QuantityToNextOperationAsQuUnit1;
                                            cjuListResult.Add(cju);
                                        }
                                        // On the last counted piece, a leftover below one lot
                                        // becomes a final, smaller lot.
                                        if (IsLastScheduleInfoOnMachine(jobBasedList, index, activeJobOperationMachine.Code) && CompareValue(quantity, 0) == 1)
                                        {
                                            cju = new CandidateUsageClass(activeJob, activeJobOperation, activeJobOperationMachine.Code, jsiCurrent.UsingProcessorCount);
                                            cju.StartDate = currentStartDate;
                                            // If the leftover is at least the piece's quantity,
                                            // nothing was cut from this piece, and the lot spans
                                            // the piece from its start. Otherwise the lot follows
                                            // the previous one for the leftover units.
                                            cju.EndDate = CompareValue(quantity, jsiCurrent.OperationQuantity) > -1 ? jsiCurrent.StartDate.AddMilliseconds(unitRunTimeCurremt * jsiCurrent.OperationQuantity) : cju.StartDate.AddMilliseconds(unitRunTimeCurremt * quantity);
                                            currentStartDate = cju.EndDate;
                                            cju.Quantity = quantity;
                                            cjuListResult.Add(cju);
                                            quantity = 0;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            throw new BaseAlgorithmException("Operasyonun birim üretim süresi 0 olarak hesaplanmıştır", "GetLotValueListForSingleMachine");
                        }

                    }
                    else if (CompareValue(availableQuantityOfCandidateJob, 0) == 1)
                    {
                        // Unsplit output: one lot from the first to the last piece on this
                        // machine, carrying the whole available quantity.
                        IJobScheduleInfo fjsi = jobBasedList.GetFirstScheduleInfoOnMachine(activeJobOperationMachine.Code);
                        IJobScheduleInfo ljsi = jobBasedList.GetLastScheduleInfoOnMachine(activeJobOperationMachine.Code);
                        if (fjsi != null && ljsi != null)
                        {
                            cju = new CandidateUsageClass(activeJob, activeJobOperation, ljsi.MachineCode, ljsi.UsingProcessorCount);
                            cju.StartDate = fjsi.StartDate;
                            cju.EndDate = ljsi.EndDate;
                            cju.Quantity = availableQuantityOfCandidateJob;
                            cjuListResult.Add(cju);
                        }
                    }
                }
                return cjuListResult;
            }
            catch (Exception ex)
            {
                // Any failure while cutting lots, including the zero-run-time error above, is
                // wrapped with this builder's name.
                throw new BaseAlgorithmException("Normal(Single processor) makinede çizelgelenmiş işin geçiş anlarının bulunması sırasında hata", "GetLotValueListForSingleMachine", ex);
            }
        }

        /// <summary>
        /// True when no later index holds a piece the lot builders would count (sitSchedule,
        /// non-UAK and on this code). Leftovers are therefore flushed exactly at the last counted
        /// piece, even if uncounted pieces follow.
        /// </summary>
        private static bool IsLastScheduleInfoOnMachine(IJobScheduleInfoList list, int index, string machineCode)
        {
            for (int i = index + 1; i < list.JobScheduleInfoCount; i++)
            {
                IJobScheduleInfo next = list.GetScheduleInfo(i);
                if (next != null && next.MachineCode == machineCode && next.ScheduleInfoType == TScheduleInfoType.sitSchedule && !next.IsUAKRecord)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Appends one lot for the operation's UakUsableQuantityAsCandidate when it is positive.
        /// The lot spans the earliest start to the latest end of all UAK sitSchedule pieces on any
        /// machine, and takes its machine code and processor count from the first such piece. Its
        /// quantity is the usable amount, not the sum of the pieces. With no UAK pieces, nothing is
        /// added.
        /// </summary>
        private static void AddUakUsableQuantityAsCandidateItems(List<CandidateUsageClass> cjuList, IJob activeJob, IOperation activeJobOperation)
        {
            if (CompareValue(activeJobOperation.UakUsableQuantityAsCandidate, 0) == 1)
            {
                IJobScheduleInfoList jsiList = activeJobOperation.ScheduleInfoList;
                if (jsiList != null)
                {
                    CandidateUsageClass cju = null;
                    for (int index = 0; index < jsiList.JobScheduleInfoCount; index++)
                    {
                        IJobScheduleInfo jsi = jsiList.GetScheduleInfo(index);
                        if (jsi != null && jsi.ScheduleInfoType == TScheduleInfoType.sitSchedule && jsi.IsUAKRecord)
                        {
                            if (cju == null)
                            {
                                cju = new CandidateUsageClass(activeJob, activeJobOperation, jsi.MachineCode, jsi.UsingProcessorCount);
                                cju.StartDate = jsi.StartDate;
                                cju.EndDate = jsi.EndDate;
                                cju.Quantity = activeJobOperation.UakUsableQuantityAsCandidate;
                                cjuList.Add(cju);
                            }
                            else
                            {
                                // The start moves to a piece's start when that piece starts
                                // earlier than the current start.
                                cju.StartDate = cju.StartDate > jsi.StartDate ? jsi.StartDate : cju.StartDate;
                                // The end moves to a piece's end when that piece ends after the
                                // current end.
                                cju.EndDate = cju.EndDate < jsi.EndDate ? jsi.EndDate : cju.EndDate;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// EndTime(StartTime) QuantityToNextOperation her makinenin kendi hesabı olduğundan ayrı ayrı hesaplandı.
        /// ((asıl yaptığı ordalama hesabı) Şu anki makinedeki işin bir sonraki işe gitmeden önce inceleme zamanını 
        /// (lvalueType = fixed ise QuantityToNextOperation aynı bölünmüşse makina bazlı tüketim varsa (consuming) LotValue listesinden 
        /// azaltır ve LotValue listesini size göre yeniden ayarlar.
        /// </summary>
        private static void ReduceConsuming(List<CandidateUsageClass> cjuListResult, IJob activeJob, bool forPrevOpr)
        {
            // Acts only for consumer-side calls (forPrevOpr false) on a job that has consuming
            // records, and subtracts each record from the lots in turn.
            try
            {
                if (!forPrevOpr && activeJob.ConsumingJobList != null && activeJob.ConsumingJobList.ConsumingJobCount > 0)
                {
                    for (int index = 0; index < activeJob.ConsumingJobList.ConsumingJobCount; index++)
                    {
                        IConsumingJob consumingJob = activeJob.ConsumingJobList.GetConsumingJob(index);
                        if (consumingJob != null)
                        {
                            // A record that matches a lot exactly by machine, start and quantity
                            // removes that lot whole.
                            CandidateUsageClass lValue = find(cjuListResult, consumingJob);
                            if (lValue != null)
                            {
                                cjuListResult.Remove(lValue);
                            }
                            else
                            {
                                // Otherwise the consumed quantity is taken from the lots on the
                                // record's machine in list order, which after sorting is earliest
                                // start first. Consuming 25 from lots of 10, 10 and 10 removes two
                                // lots and leaves the third with 5.
                                int iterator = 0;
                                double remindConsume = consumingJob.Quantitiy;
                                while (iterator < cjuListResult.Count)
                                {
                                    lValue = cjuListResult[iterator];
                                    if (consumingJob.MachineCode == lValue.MachineCode)
                                    {
                                        // A lot that the remaining consumption covers, within
                                        // tolerance, is removed. The index is stepped back so the
                                        // increment below lands on the element that moved into its
                                        // place.
                                        if (CompareValue(remindConsume, lValue.Quantity) >= 0)
                                        {
                                            remindConsume -= lValue.Quantity;
                                            cjuListResult.Remove(lValue);
                                            iterator--;
                                        }
                                        else
                                        {
                                            // A lot larger than the remaining consumption is
                                            // reduced, and the consumption is then complete.
                                            lValue.Quantity = lValue.Quantity - remindConsume;
                                            remindConsume = 0;
                                        }
                                    }
                                    iterator++;
                                    // The walk stops once the remaining consumption is within
                                    // tolerance of 0 or below. Lots on other machines are passed
                                    // over unchanged.
                                    if (CompareValue(remindConsume, 0) <= 0)
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new BaseAlgorithmException(activeJob.ProductionOrder.Number + " işemri numaralı işemrinin son operasyonunun kullanılmayan işemri parcacıklarının bulunması işleminde hata", "ReduceConsuming", ex);
            }
        }

        /// <summary>
        /// LotSize control yapma bu kadar sitem değiştirgelerini control etmek kolay olsun diye yapıldı
        /// </summary>
        /// <param name="LotValuePolicy"></param>
        /// <returns></returns>
        public static bool canLotSizeControl(ELotValuePolicy LotValuePolicy)
        {
            // lvEnable and lvAuto both turn lot splitting on; every other policy value turns it
            // off.
            return LotValuePolicy == ELotValuePolicy.lvEnable || LotValuePolicy == ELotValuePolicy.lvAuto;
        }

        /// <summary>
        /// LotSize control yapma bu kadar sitem değiştirgelerini control etmek kolay olsun diye yapıldı
        /// </summary>
        /// <param name="LotValuePolicy"></param>
        /// <returns></returns>
        public static bool canLotSizeControlAuto(ELotValuePolicy LotValuePolicy)
        {
            // Only lvAuto allows the lot size to be derived from the operation quantity.
            return LotValuePolicy == ELotValuePolicy.lvAuto;
        }

        public static bool GetAutoLotSizeCalculate(IMachine machine, ELotValuePolicy LotValuePolicy)
        {
            // Automatic sizing applies only under lvAuto, and only to a machine whose
            // QuantityToNextOperation is the marker -1. Any other value is used as configured.
            return canLotSizeControlAuto(LotValuePolicy) && machine.QuantityToNextOperation == -1;
        }

        public static double GetQuantityToNextOperationAsQuUnit1(IJob activeJob, IOperation activeJobOperation, IMachine activeJobOperationMachine, ELotValuePolicy LotValuePolicy)
        {
            // Tiers by operation quantity: below 10 gives 1, below 100 gives 10, below 10,000
            // gives 100, below 100,000 gives 500, and larger quantities give 1,000. So 250 and
            // 5,000 both give 100, and 50,000 gives 500.
            if (GetAutoLotSizeCalculate(activeJobOperationMachine, LotValuePolicy))
            {
                if (activeJobOperation.OperationQuantity < 10)
                {
                    return 1;
                }
                else if (activeJobOperation.OperationQuantity < 100)
                {
                    return 10;
                }
                else if (activeJobOperation.OperationQuantity < 1000)
                {
                    return 100;
                }
                else if (activeJobOperation.OperationQuantity < 10000)
                {
                    return 100;
                }
                else if (activeJobOperation.OperationQuantity < 100000)
                {
                    return 500;
                }
                else
                {
                    return 1000;
                }
            }
            else
            {
                // Without automatic sizing the machine's configured value is used. A value of 0 or
                // less makes the lot builders skip splitting.
                return activeJobOperationMachine.QuantityToNextOperationAsUnit1;
            }
        }

        #endregion

        #endregion Diğer Metotlar

        /// <summary>
        /// Default tolerance for the two-argument CompareValue. It is public and mutable, so
        /// assigning it anywhere changes every comparison made through that overload, including the
        /// quantity and time tests in the lot builders.
        /// </summary>
        public static double cnsCompareEpsilonValue = 0.000001;
        /// <summary>
        /// Passing this value as acceptableVariance to the three-argument CompareValue treats
        /// millisecond values less than 1000 apart as equal.
        /// </summary>
        public static double cnsCompareMillisecondsEpsilonValue = 1000;
    }
}
