/*
 * Looks up the launcher's embedded images by name through one lazily created ResourceManager bound
 * to this assembly. Each of the 24 bitmap properties asks that manager for one splash frame on
 * every read, using the culture in resourceCulture, and casts the result to Bitmap. The splash
 * form reads all 24 once to fill its frame array and reads _1_helix again for its first paint.
 */
namespace RoadRunnerLauncher.Properties
{
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        /// <summary>
        /// Null until the first ResourceManager read creates it; that instance then serves every
        /// later lookup.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Null unless Culture is set; a null culture makes each lookup use the current UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        /// Holds no state; all members are static, so no instance is needed.
        /// </summary>
        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            // Every frame property goes through here, so the first frame read creates the manager.
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    // The base name must match the embedded resource set's name; if it does not,
                    // lookups throw MissingManifestResourceException rather than returning null.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RoadRunnerLauncher.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Setting this changes the culture passed by every later frame lookup; reading it returns
        /// null until set.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        /// <summary>
        /// Frame index 0 of the splash animation and the image drawn on the first paint. GetObject
        /// returns null when no resource has this name, and the cast then yields null; a resource
        /// that is not a bitmap would make the cast throw InvalidCastException.
        /// </summary>
        internal static global::System.Drawing.Bitmap _1_helix
        {
            get
            {
                object obj = ResourceManager.GetObject("_1_helix", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Frame index 9. The properties are sorted by name as text, so _10 to _19 come between _1
        /// and _2; frame order is set only by the array in the splash form.
        /// </summary>
        internal static global::System.Drawing.Bitmap _10_helix
        {
            get
            {
                object obj = ResourceManager.GetObject("_10_helix", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Frame index 10; the number in each name is one more than its array index.
        /// </summary>
        internal static global::System.Drawing.Bitmap _11_helix
        {
            get
            {
                object obj = ResourceManager.GetObject("_11_helix", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _12_helix
        {
            get
            {
                object obj = ResourceManager.GetObject("_12_helix", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _13_helix
        {
            get
            {
                object obj = ResourceManager.GetObject("_13_helix", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _14_helix
        {
            get
            {
                object obj = ResourceManager.GetObject("_14_helix", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _15_helix
        {
            get
            {
                object obj = ResourceManager.GetObject("_15_helix", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _16_helix
        {
            get
            {
                object obj = ResourceManager.GetObject("_16_helix", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Frame index 16; like every frame property, each read performs a fresh ResourceManager
        /// lookup.
        /// </summary>
        internal static global::System.Drawing.Bitmap _17_helix
        {
            get
            {
                object obj = ResourceManager.GetObject("_17_helix", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _18_helix
        {
            get
            {
                object obj = ResourceManager.GetObject("_18_helix", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _19_helix
        {
            get
            {
                object obj = ResourceManager.GetObject("_19_helix", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Frame index 1, the first frame drawn by the animation thread, since its index moves from
        /// 0 to 1 before the first draw.
        /// </summary>
        internal static global::System.Drawing.Bitmap _2_helix
        {
            get
            {
                object obj = ResourceManager.GetObject("_2_helix", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Frame index 19; _20 through _24 follow here, before _3.
        /// </summary>
        internal static global::System.Drawing.Bitmap _20_helix
        {
            get
            {
                object obj = ResourceManager.GetObject("_20_helix", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _21_helix
        {
            get
            {
                object obj = ResourceManager.GetObject("_21_helix", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _22_helix
        {
            get
            {
                object obj = ResourceManager.GetObject("_22_helix", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _23_helix
        {
            get
            {
                object obj = ResourceManager.GetObject("_23_helix", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Frame index 23, the last; the ping-pong turns at this end, so it is drawn twice in a
        /// row.
        /// </summary>
        internal static global::System.Drawing.Bitmap _24_helix
        {
            get
            {
                object obj = ResourceManager.GetObject("_24_helix", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Frame index 2; _3 through _9 close the list in numeric order.
        /// </summary>
        internal static global::System.Drawing.Bitmap _3_helix
        {
            get
            {
                object obj = ResourceManager.GetObject("_3_helix", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _4_helix
        {
            get
            {
                object obj = ResourceManager.GetObject("_4_helix", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _5_helix
        {
            get
            {
                object obj = ResourceManager.GetObject("_5_helix", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _6_helix
        {
            get
            {
                object obj = ResourceManager.GetObject("_6_helix", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _7_helix
        {
            get
            {
                object obj = ResourceManager.GetObject("_7_helix", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _8_helix
        {
            get
            {
                object obj = ResourceManager.GetObject("_8_helix", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Frame index 8, the last property in name order but not the last frame.
        /// </summary>
        internal static global::System.Drawing.Bitmap _9_helix
        {
            get
            {
                object obj = ResourceManager.GetObject("_9_helix", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
