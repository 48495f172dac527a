/*
 * Turns a screen or dialog name, plus a tab or mode number for a few screens, into a page number
 * in a PDF help manual, and passes that page on for display. GetHelpPage does the lookup with a
 * switch over exact string names, and HelpMain calls it and forwards any result other than -1 to
 * ShowHelp.ShowPDFHelp. Both methods are static and share no state. Both also absorb exceptions: a
 * lookup failure becomes -1, and a failure during display is dropped silently.
 */
using System;
using System.Windows.Forms;

using Hand.Fendevio.Lambda;


namespace Hand.Fendevio.Hotei30
{
    public class HoteiHelp
    {

        /// <summary>
        /// Returns the help page for name_, or -1 when the name or its tab value is not recognised.
        /// type_ matters only for "KOBETU_NENTYO", where it is read as a tab key, and
        /// "FormMyNumberIO2", where it is tested against zero. For every other name it is ignored.
        /// Names must match exactly, including case, and a null name_ falls to the default branch.
        /// </summary>
        public static Int32 GetHelpPage(String name_, Int32 type_)
        {

            // Every branch below assigns pageNum, so this starting 0 is never returned by itself.
            // A result of 0 comes only from the "Mokuji" case.
            Int32 pageNum = 0;
            // Any exception in the lookup is turned into -1 by the catch. Callers therefore only
            // ever see a page number or -1, never a thrown error.
            try
            {
                // Used only by the "FormMyNumberIO2" branch to pick between its two pages before
                // copying the choice into pageNum.
                Int32 id = 0;
                switch(name_)
                {
                    case "KKIHON_KIHON":
                        pageNum = 180;
                        break;

                    case "KSITYO_KIHON":
                        pageNum = 183;
                        break;

                    case "KSYAIN_KIHON":
                        pageNum = 185;
                        break;

                    case "KJUKYU_KIHON":
                        pageNum = 187;
                        break;

                    case "KFUDOU_KIHON":
                        pageNum = 189;
                        break;

                    case "KZKIHO_KIHON":
                        pageNum = 191;
                        break;

                    case "KZDAIS_KIHON":
                        pageNum = 193;
                        break;

                    case "KMESAI_NENTYO":
                        pageNum = 201;
                        break;

                    case "TMESAI_NENTYO":
                        pageNum = 199;
                        break;

                    case "KOBETU_NENTYO":
                        // The cast does not check that type_ is a defined KobetuTabKey member. An
                        // integer with no matching member is not rejected here; it reaches the
                        // default branch and yields -1.
                        switch ( (Table_KOBETU.KobetuTabKey) type_)
                        {
                            case Table_KOBETU.KobetuTabKey.基本情報:
                                pageNum = 196;
                                break;
                            case Table_KOBETU.KobetuTabKey.扶養控除等:
                                pageNum = 204;
                                break;
                            case Table_KOBETU.KobetuTabKey.配偶者控除等申告書:
                                pageNum = 212;
                                break;
                            case Table_KOBETU.KobetuTabKey.保険料控除等:
                                pageNum = 219;
                                break;
                            case Table_KOBETU.KobetuTabKey.保険料控除申告書:
                                pageNum = 221;
                                break;
                            case Table_KOBETU.KobetuTabKey.年末調整:
                                pageNum = 225;
                                break;
                            // The previous-submission tabs and the correction tabs, each in a
                            // regular and an eLTax form, all lead to the same page.
                            case Table_KOBETU.KobetuTabKey.前回提出分:
                            case Table_KOBETU.KobetuTabKey.前回提出分_eLTax:
                            case Table_KOBETU.KobetuTabKey.源泉徴収票_訂正:
                            case Table_KOBETU.KobetuTabKey.源泉徴収票_訂正_eLTax:
                                pageNum = 229;
                                break;
                            // The new withholding-slip tabs, in both forms, also lead to page 229.
                            // They are a separate case group that ends on the same page number.
                            case Table_KOBETU.KobetuTabKey.源泉徴収票_新規:
                            case Table_KOBETU.KobetuTabKey.源泉徴収票_新規_eLTax:
                                pageNum = 229;
                                break;
                            // A tab key not listed above gives -1, so HelpMain shows no help for
                            // that tab.
                            default:
                                pageNum = -1;
                                break;
                        }
                        break;

                    case "SOKATU_NENTYO":
                        pageNum = 242;
                        break;

                    case "TAISYK_TYOSYO":
                        pageNum = 246;
                        break;

                    case "GOTRAN_TYOSYO":
                        pageNum = 251;
                        break;

                    case "HOUSYU_TYOSYO":
                        pageNum = 259;
                        break;

                    case "SIYORY_TYOSYO":
                        pageNum = 263;
                        break;

                    case "YZRIUK_TYOSYO":
                        pageNum = 266;
                        break;

                    case "ASSENN_TYOSYO":
                        pageNum = 269;
                        break;

                    case "HIKYJU_TYOSYO":
                        pageNum = 272;
                        break;

                    case "GHOTEI_GOKEI":
                        pageNum = 275;
                        break;

                    case "GHKYJU_GOKEI":
                        pageNum = 281;
                        break;

                    case "NIPPAN_NOFU":
                        pageNum = 284;
                        break;

                    case "NNOTOK_NOFU":
                        pageNum = 289;
                        break;

                    case "NHOSYU_NOFU":
                        pageNum = 294;
                        break;

                    case "HAITOU_HAITO":
                        pageNum = 297;
                        break;

                    case "GHAITO_HAITO":
                        pageNum = 300;
                        break;

                    case "DKIHON_DENSHI":
                        pageNum = 304;
                        break;

                    // From here on the keys are form and dialog names instead of the upper-case
                    // table keys used above.
                    case "FormOpen":
                        pageNum = 63;
                        break;

                    case "FormConvert0":
                        pageNum = 90;
                        break;

                    case "FormConvert1":
                        pageNum = 88;
                        break;

                    case "FormConvert3":
                        pageNum = 92;
                        break;

                    // A dialog and its "Teisei" variant share a help page. The same pairing
                    // appears for the OCR dialog below.
                    case "PrintHakushiDialog":
                    case "PrintHakushiDialogTeisei":
                        pageNum = 113;
                        break;

                    case "PrintOCRDialog":
                    case "PrintOCRDialogTeisei":
                        pageNum = 125;
                        break;

                    case "PrintAtenaDialog":
                        pageNum = 130;
                        break;

                    case "PrintHakushiA5Dialog":
                        pageNum = 122;
                        break;

                    case "HoteiPrintRangeA5Dialog":
                        pageNum = 124;
                        break;

                    // The employee, recipient and KFUDOU search forms all point to page 48.
                    case "FormEmployeeSerch":
                        pageNum = 48;
                        break;

                    case "FormRecipientSerch":
                        pageNum = 48;
                        break;

                    case "FormKFUDOUSearch":
                        pageNum = 48;
                        break;

                    // Both variants of the presentation-division settings form share page 54.
                    case "FormPresentationDivisionSettei":
                    case "FormPresentationDivisionSettei2":
                        pageNum = 54;
                        break;

                    case "FormPrintSetting":
                        pageNum = 37;
                        break;

                    // Sort forms 1, 3 and 4 share page 47, while FormSort2 has its own page.
                    case "FormSort1":
                    case "FormSort3":
                    case "FormSort4":
                        pageNum = 47;
                        break;

                    case "FormSort2":
                        pageNum = 253;
                        break;

                    case "FormSyukei":
                        pageNum = 255;
                        break;

                    case "FormTextIO2":
                        pageNum = 111;
                        break;

                    case "FormTextIO3":
                        pageNum = 94;
                        break;

                    // Page 0 is a real result, not a failure. HelpMain filters out only -1, so
                    // "Mokuji" still reaches ShowPDFHelp with page 0.
                    case "Mokuji":
                        pageNum = 0;
                        break;

                    case "FormImportType":
                        pageNum = 110;
                        break;

                    case "DialogPasswordChange":
                        pageNum = 168;
                        break;

                    case "DialogPasswordInput":
                        pageNum = 167;
                        break;

                    case "DialogPasswordSetting":
                        pageNum = 166;
                        break;

                    case "MyNumberInputDialogHotei2":
                        pageNum = 160;
                        break;

                    case "FormMyNumberIO":
                        pageNum = 161;
                        break;

                    case "FormMyNumberIO2":
                        // type_ 0 selects page 162. Any other value, including negative numbers,
                        // selects 163. For example, type_ 1 or -5 both give 163.
                        if (type_ == 0)
                        {
                            id = 162;
                        }
                        else
                        {
                            id = 163;
                        }

                        pageNum = id;
                        break;

                    case "DialogMynumberInvalid":
                        pageNum = 172;
                        break;
                    // Unlisted names, and a null name_, give -1.
                    default:
                        pageNum = -1;
                        break;

                }
            }
            catch
            {
                // The same -1 as an unknown name, so HelpMain treats a failed lookup like a
                // missing entry.
                pageNum = -1;
            }
            return pageNum;

        }

        /// <summary>
        /// Entry point that looks up and shows help for a screen. name_ and type_ are forwarded
        /// unchanged to GetHelpPage, so the same naming and tab rules apply here.
        /// </summary>
        public static void HelpMain(string name_, Int32 type_)
        {
            try
            {
                Int32 page = GetHelpPage(name_, type_);
                // -1 is the only "no page" signal. Every other value, including 0, is handed to
                // the viewer.
                if (page != -1)
                {
                    // Called only after a successful lookup. Whatever this call throws is caught
                    // below.
                    ShowHelp.ShowPDFHelp(page);
                }
               
            }
            catch
            {

            }
        }
    }
}
