namespace KRouter.Properties {
    
    internal sealed partial class Settings {
        
        /// <summary>
        /// Mono saves a setting that still holds its default as an empty value, which blanked the
        /// colours, the bounds and the view mode; setting each value to itself saves it as it is.
        /// </summary>
        public Settings() {
            this.SettingsSaving += (sender, e) => {
                foreach (global::System.Configuration.SettingsProperty p in this.Properties) {
                    this[p.Name] = this[p.Name];
                }
            };
        }
    }
}
