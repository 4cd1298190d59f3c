/*
 * Receives window messages for an Imager and turns them into calls on it. Scan-data and IQ-data
 * messages both go to the Imager's byte or string handler, chosen by its current scan data type.
 * Hotkey messages are split by the Imager's m_nImagerMode into camera capture, IQ imaging, or
 * barcode reading. The key events 0 and 0x1000 set and clear m_bKeyFlag, so that repeated 0 events
 * start an action only once. Every message, handled or not, is then passed to the base WndProc.
 */
using Microsoft.WindowsCE.Forms;

namespace ImagerNet
{
    internal class ImagerMessageWindow : MessageWindow
    {
        public const int WM_SCAN_DATA = 0x815E;
        public const int WM_IQ_DATA = 0x817C;
        public const int WM_HOTKEY = 0x0312;

        private Imager container;
        /// <summary>
        /// Set by key event 0 and cleared by 0x1000 in modes 2 and default; while set, further 0
        /// events are ignored.
        /// </summary>
        public bool m_bKeyFlag;
        /// <summary>
        /// In continue mode this alternates: the first 0 event calls Read and sets it, the next
        /// calls ReadCancel and clears it.
        /// </summary>
        public bool m_bContinueFlag;
        public int m_nKeyEvent;

        public ImagerMessageWindow(Imager container)
        {
            this.container = container; 
        }

        protected override void WndProc(ref Message msg)
        {
            switch(msg.Msg) 
            {
                case ImagerMessageWindow.WM_SCAN_DATA:
                    // The data type is checked on every message, so a type change takes effect at
                    // the next message.
                    if(container.GetImagerScanDataType() == IMAGER_SCANDATA_TYPE.IMAGER_SCANDATA_TYPE_BYTE)
                    {
                        container.OnScanByteDataMsg();   
                    }
                    else
                    {
                        container.OnScanDataMsg();
                    }
                    break;

                case ImagerMessageWindow.WM_IQ_DATA:
                    if (container.GetImagerScanDataType() == IMAGER_SCANDATA_TYPE.IMAGER_SCANDATA_TYPE_BYTE)
                    {
                        container.OnScanByteDataMsg();
                    }
                    else
                    {
                        container.OnScanDataMsg();
                    }
                    break;

                case ImagerMessageWindow.WM_HOTKEY:
                    // Only the low 16 bits of lParam select the event; for example, 0x00011000
                    // gives 0x1000.
                    m_nKeyEvent = LoWord(msg.LParam.ToInt32());
                    
                    // In mode 1 only event 0 acts; 0x1000 is ignored and m_bKeyFlag is never
                    // touched.
                    if (container.m_nImagerMode == 1)
                    {
                        if (m_nKeyEvent == 0)
                        {
                            container.CAMCapture();
                        }
                    }
                    else if (container.m_nImagerMode == 2)
                    {
                        if (m_nKeyEvent == 0 && !m_bKeyFlag)
                        {
                            m_bKeyFlag = true;
                            container.IQImagingStart();
                        }

                        if (m_nKeyEvent == 0x1000 && m_bKeyFlag)
                        {
                            m_bKeyFlag = false;
                            // In sync mode the flag is still cleared, but imaging is not stopped
                            // here.
                            if (!container.m_bSyncMode)
                            {
                                container.IQImagingStop();
                            }
                        }
                    }
                    else
                    {
                        if (m_nKeyEvent == 0 && !m_bKeyFlag)
                        {
                            m_bKeyFlag = true;

                            // In continue mode the 0x1000 event never cancels; only the next 0
                            // event does, through the toggle.
                            if (container.m_bContinueMode)
                            {                                
                                if (!m_bContinueFlag)
                                {
                                    container.Read(); 
                                    m_bContinueFlag = true;
                                }
                                else
                                {
                                    container.ReadCancel();
                                    m_bContinueFlag = false;
                                }
                            }
                            else
                            {
                                container.Read();
                                System.Threading.Thread.Sleep(10);
                            }
                            
                        }

                        if (m_nKeyEvent == 0x1000 && m_bKeyFlag)
                        {
                            m_bKeyFlag = false;

                            // Holding-style reading: the 0x1000 event cancels only when neither
                            // continue nor sync mode is on.
                            if (!container.m_bContinueMode && !container.m_bSyncMode)
                            {
                                container.ReadCancel();
                                System.Threading.Thread.Sleep(10);
                            }
                        }
                    }
                    break;
                default:
                    break;
            }

            base.WndProc(ref msg);
        }       
 
        private static int LoWord(int number)
        {
            // For example, 0x12341000 & 0xFFFF gives 0x1000.
            return number & 0xFFFF;
        }
    }
}
