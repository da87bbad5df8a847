/*
 * Hosts the ActiveX ink control with the CLSID above as a Windows Forms control and forwards its
 * properties and methods to the COM interface stored in ocx. AxHost calls AttachInterfaces once
 * the underlying control exists, and that method fills ocx. Until then, the color and Enabled
 * properties fall back to the values AxHost keeps. ImageData and the forwarding methods instead
 * throw InvalidActiveXStateException.
 */
namespace AxEasyInk
{
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    [System.Windows.Forms.AxHost.ClsidAttribute("{4d17496d-7da3-11d4-9270-00105aa9a07c}")]
    public class AxInkControl : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// COM interface of the hosted control. It is null until AttachInterfaces succeeds, and
        /// every forwarding member checks it first.
        /// </summary>
        private EasyInk.IInkControl ocx;

        public AxInkControl()
            : base("4d17496d-7da3-11d4-9270-00105aa9a07c")
        {
            // Registers AboutBox as the about-box handler. Invoking it before ocx is attached
            // therefore throws rather than showing anything.
            SetAboutBoxDelegate(new System.Windows.Forms.AxHost.AboutBoxDelegate(AboutBox));
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("System.UInt32")]
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.Runtime.InteropServices.DispIdAttribute(-501)]
        public override System.Drawing.Color BackColor
        {
            get
            {
                // Reads from the control only when it is attached and PropsValid allows property
                // access. Otherwise it returns the value AxHost stored, such as one set before the
                // control was created.
                if ((ocx != null) && PropsValid())
                {
                    return System.Windows.Forms.AxHost.GetColorFromOleColor(ocx.BackColor);
                }

                return base.BackColor;
            }
            set
            {
                // The base value is set first so it is kept even when ocx is null, and the getter
                // can return it until the control exists.
                base.BackColor = value;

                if (ocx != null)
                {
                    // Converts to an OLE color, which keeps red in the low byte. For example,
                    // Color.Red becomes 0x000000FF.
                    ocx.BackColor = System.Windows.Forms.AxHost.GetOleColorFromColor(value);
                }
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("System.UInt32")]
        [System.Runtime.InteropServices.DispIdAttribute(-513)]
        public override System.Drawing.Color ForeColor
        {
            get
            {
                if ((ocx != null) && PropsValid())
                {
                    return System.Windows.Forms.AxHost.GetColorFromOleColor(ocx.ForeColor);
                }

                return base.ForeColor;
            }
            set
            {
                // Same pattern as BackColor: the base value is always stored, and it is also
                // pushed to the control once attached.
                base.ForeColor = value;

                if (ocx != null)
                {
                    ocx.ForeColor = System.Windows.Forms.AxHost.GetOleColorFromColor(value);
                }
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.Runtime.InteropServices.DispIdAttribute(-514)]
        public override bool Enabled
        {
            get
            {
                if ((ocx != null) && PropsValid())
                {
                    return ocx.Enabled;
                }

                return base.Enabled;
            }
            set
            {
                // Keeps the Windows Forms enabled state and the control's own state in step.
                // Before attachment, only the base state changes.
                base.Enabled = value;

                if (ocx != null)
                {
                    ocx.Enabled = value;
                }
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual object ImageData
        {
            get
            {
                // Unlike the color properties, ImageData has no base fallback, so it throws before
                // the control is attached.
                if (ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ImageData", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }

                // Returned untyped; its shape is whatever the COM control supplies.
                return ocx.ImageData;
            }
            set
            {
                if (ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ImageData", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }

                ocx.ImageData = value;
            }
        }

        public virtual void LoadImage(string filename)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LoadImage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            // The filename is passed unchanged, and any error raised by the control propagates to
            // the caller.
            ocx.LoadImage(filename);
        }

        public virtual void SaveImage(string filename)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaveImage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            ocx.SaveImage(filename);
        }

        public virtual void AboutBox()
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            ocx.AboutBox();
        }

        /// <summary>
        /// The Ctl prefix keeps this separate from the inherited Control.Refresh. This method calls
        /// the COM control's own Refresh.
        /// </summary>
        public virtual void CtlRefresh()
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlRefresh", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            ocx.Refresh();
        }

        public virtual void Clear()
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Clear", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            ocx.Clear();
        }

        protected override void AttachInterfaces()
        {
            try
            {
                // Any failure from GetOcx or from the cast is swallowed and leaves ocx null. Later
                // calls then throw InvalidActiveXStateException instead of failing here.
                ocx = (EasyInk.IInkControl)GetOcx();
            }
            catch (System.Exception)
            {
            }
        }
    }
}
