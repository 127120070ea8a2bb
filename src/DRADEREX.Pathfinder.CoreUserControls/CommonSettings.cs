/*
 * Gives callers one lazily built settings object holding two shared fonts; disposing it releases
 * both fonts for every user.
 */
using System;
using System.Drawing;

namespace DRADEREX.Pathfinder.CoreUserControls
{
    public class CommonSettings : IDisposable
    {
        private static CommonSettings instance;

        public static CommonSettings Instance
        {
            get
            {
                // Built on the first read; later reads return the same object.
                if (instance == null)
                {
                    instance = new CommonSettings();
                }

                return instance;
            }
        }

        #region Constructor(s), Destructor(s)

        /// <summary>
        /// Private, so Instance is the only way in; sizes are in points.
        /// </summary>
        private CommonSettings()
        {
            this.normalFont = new Font("Arial", 12, FontStyle.Bold);
            this.messageFont = new Font("Arial", 11, FontStyle.Regular);
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Fonts are released only on the explicit Dispose path.
            if (disposing)
            {
                if (this.normalFont != null)
                    this.normalFont.Dispose();

                if (this.messageFont != null)
                    this.messageFont.Dispose();
            }
        }

        #endregion

        #region Properties

        public Font NormalFont
        {
            // Returns the shared Font itself, so disposing it in one caller breaks it for all.
            get { return this.normalFont; }
        }
        private Font normalFont;

        public Font MessageFont
        {
            get { return this.messageFont; }
        }
        private Font messageFont;

        #endregion
    }
}
