/*
 * Holds one chart's number, CD, title and scale for display, with a selection flag that tells
 * listeners through INotifyPropertyChanged when it is set. Four nested comparers order these rows.
 * CompareChartNumbers parses numbers out of ChartNo, and CompareChartCD parses them out of CD. The
 * two Rev classes call those comparers with the arguments swapped, giving descending order. The
 * comparers hold no state, so a new one can be made for each comparison.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;

namespace ArcsForGis.BusinessLayer.Chart
{
    /// <summary>
    /// One row of the chart list. Setting IsSelected always raises PropertyChanged, even when the
    /// value is unchanged.
    /// </summary>
    public class ChartDetail : INotifyPropertyChanged
    {
        /// <summary>
        /// The setters are internal, so only code in this assembly fills a row; other callers can
        /// only read these values.
        /// </summary>
        public string ChartNo { get; internal set; }
        public string CD { get; internal set; }
        public string Title { get; internal set; }
        public string Scale { get; internal set; }
        private bool _isSelected = false;
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                _isSelected = value;
                // The name passed must match the property name exactly, or bindings listening for
                // IsSelected will not refresh.
                NotifyPropertyChanged("IsSelected");
            }
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// With no handler attached, the change passes unreported and nothing is raised.
        /// </summary>
        private void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

     #endregion

        #region Comparers
        /// <summary>
        /// This is nested inside ChartDetail, so callers name it ChartDetail.CompareChartNumbers.
        /// </summary>
        public class CompareChartNumbers: IComparer<ChartDetail>
            {
                #region IComparer<ChartDetail> Members

                /// <summary>
                /// Numbers starting with a digit sort before those starting with a letter and
                /// compare numerically among themselves. Two letter-led numbers compare by all
                /// their digits with letters removed. Identical strings return 0 before any
                /// parsing. Otherwise, a number left without digits makes Int32.Parse throw.
                /// </summary>
                public int Compare(ChartDetail Det1, ChartDetail Det2)
                {
                    // Equal strings return here, including two nulls. Otherwise, a null or empty
                    // ChartNo throws on the first-character read below.
                    if (Det1.ChartNo == Det2.ChartNo)
                    {
                        return 0;
                    }

                    Boolean startsWithLetter1 = Char.IsLetter(Det1.ChartNo[0]);
                    Boolean startsWithLetter2 = Char.IsLetter(Det2.ChartNo[0]);

                    String n1 = "", n2="";
                    int in1 = 0; int in2 = 0; int sub=0;  

                    if (startsWithLetter1 == false && startsWithLetter2 == false)
                    {
                        // Only the characters before the first letter are parsed. "123A" gives 123
                        // and "45B" gives 45, so the result is 78 and "45B" sorts first. A number
                        // with no letter at all is parsed whole.
                        n1 = Det1.ChartNo;
                        for (int i = 0; i < Det1.ChartNo.Length; i++)
                        {
                            if (Char.IsLetter(Det1.ChartNo[i]))
                            {
                                n1 = Det1.ChartNo.Substring(0, i);
                                break;
                            }
                        }
                        n2 = Det2.ChartNo;

                        for (int i = 0; i < Det2.ChartNo.Length; i++)
                        {
                            if (Char.IsLetter(Det2.ChartNo[i]))
                            {
                                n2 = Det2.ChartNo.Substring(0, i);
                                break;
                            }
                        }
                        in1 =  Int32.Parse(n1);
                        in2 =  Int32.Parse(n2);
                        sub = in1 - in2;
                        // Only the sign of the difference orders the pair; its size means nothing
                        // beyond that.
                        return sub;
                    }
                    else if (startsWithLetter1 == true && startsWithLetter2 == false)
                    {
                        // A letter-led number against a digit-led one returns 1, which places it
                        // after. The final branch returns -1 for the opposite pair.
                        return 1;
                    }
                    else if (startsWithLetter1== true && startsWithLetter2 == true)
                    {
                            
                        Regex r = new Regex("^[-]");
                        if (r.IsMatch(Det1.ChartNo))
                            {
                                String prefix1 = Det1.ChartNo.Substring(0, Det1.ChartNo.IndexOf("-")).Trim();
                                String prefix2 = Det2.ChartNo.Substring(0, Det2.ChartNo.IndexOf("-")).Trim();
                                String Result1 = System.Text.RegularExpressions.Regex.Replace(prefix1, "[^0-9]+", string.Empty);
                                String Result2 = System.Text.RegularExpressions.Regex.Replace(prefix2, "[^0-9]+", string.Empty);
                                n1 = Result1;
                                n2= Result2;
                            }

                        String digits1 = "";
                        String digits2 = "";
                        // Every digit counts, wherever it stands. "A12" against "B5" gives 12 - 5
                        // = 7, and "A12" against "B12" gives 0 even though the strings differ.
                        digits1 = System.Text.RegularExpressions.Regex.Replace(Det1.ChartNo, "[^0-9]+", string.Empty);
                        digits2 = System.Text.RegularExpressions.Regex.Replace(Det2.ChartNo, "[^0-9]+", string.Empty);
                        n1 = digits1;
                        n2 = digits2;
                       
                        in1 = Int32.Parse(n1);
                        in2 = Int32.Parse(n2);
                        sub = in1 - in2;
                        return sub;
                    }
                    else
                    {
                        return -1;
                    }
                }

                #endregion
            }
            /// <summary>
            /// Reverses CompareChartNumbers by swapping the arguments.
            /// </summary>
            public class RevCompareChartNumbers : IComparer<ChartDetail>
            {
                #region IComparer<ChartDetail> Members

                /// <summary>
                /// This is implemented explicitly, so it can be called only through an
                /// IComparer&lt;ChartDetail&gt; reference.
                /// </summary>
                int IComparer<ChartDetail>.Compare(ChartDetail x, ChartDetail y)
                {
                    return
                        (new CompareChartNumbers()).Compare(y, x);
                }

                #endregion
            }


        public class CompareChartCD: IComparer<ChartDetail>
            {
                #region IComparer<ChartDetail> Members

                /// <summary>
                /// "UPDATE" entries sort after all others. Any other CD must be numeric from its
                /// third character on: a value ending "12" after two leading characters compares as
                /// 12.
                /// </summary>
                public int Compare(ChartDetail Det1, ChartDetail Det2)
                {
                    int i1 = 0;
                    int i2 = 0;

                    // The "UPDATE" test is exact and case-sensitive, so any other spelling falls
                    // through to numeric parsing.
                    if (Det1.CD  == "UPDATE" && Det2.CD == "UPDATE")
                        return 0;
                    else if (Det1.CD == "UPDATE" && Det2.CD != "UPDATE")
                        return 1;
                    else if (Det1.CD != "UPDATE" && Det2.CD == "UPDATE")
                        return -1;
                    else
                    {
                        // The first two characters are skipped, so "CD12" against "CD3" gives 12 -
                        // 3 = 9. A CD of exactly two characters leaves an empty string, and
                        // Int32.Parse throws. A shorter CD makes Substring throw.
                        i1 = Int32.Parse(Det1.CD.Substring(2, Det1.CD.Length - 2));
                        i2 = Int32.Parse(Det2.CD.Substring(2, Det2.CD.Length - 2));

                        return i1 - i2;

                    }
                    
                }

                #endregion
            }

            /// <summary>
            /// Reverses CompareChartCD by swapping the arguments.
            /// </summary>
            public class RevCompareChartCD : IComparer<ChartDetail>
            {
                #region IComparer<ChartDetail> Members

                /// <summary>
                /// A fresh CompareChartCD is built on each call. Swapping the arguments means
                /// UPDATE rows sort before all others in this order.
                /// </summary>
                int IComparer<ChartDetail>.Compare(ChartDetail x, ChartDetail y)
                {
                    return
                        (new CompareChartCD()).Compare(y, x);
                }

                #endregion
            }

        #endregion
    }
}
