namespace MELTAVO.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MELTAVO.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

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

        internal static string ACQUISITION_ATM_AUX
        {
            get
            {
                return ResourceManager.GetString("ACQUISITION_ATM_AUX", resourceCulture);
            }
        }

        internal static string ACQUISITION_ATM_SENSOR
        {
            get
            {
                return ResourceManager.GetString("ACQUISITION_ATM_SENSOR", resourceCulture);
            }
        }

        internal static string ACQUISITION_PRESS_SENSOR
        {
            get
            {
                return ResourceManager.GetString("ACQUISITION_PRESS_SENSOR", resourceCulture);
            }
        }

        internal static string ACQUISITION_TEMP_AVERAGE
        {
            get
            {
                return ResourceManager.GetString("ACQUISITION_TEMP_AVERAGE", resourceCulture);
            }
        }

        internal static string ACQUISITION_TEMP_SENSOR_1
        {
            get
            {
                return ResourceManager.GetString("ACQUISITION_TEMP_SENSOR_1", resourceCulture);
            }
        }

        internal static string ACQUISITION_TEMP_SENSOR_2
        {
            get
            {
                return ResourceManager.GetString("ACQUISITION_TEMP_SENSOR_2", resourceCulture);
            }
        }

        internal static string ACTUAL_FLOW_RATE
        {
            get
            {
                return ResourceManager.GetString("ACTUAL_FLOW_RATE", resourceCulture);
            }
        }

        internal static string APPLICATION_ERROR_MESSAGE_EXCEPTION
        {
            get
            {
                return ResourceManager.GetString("APPLICATION_ERROR_MESSAGE_EXCEPTION", resourceCulture);
            }
        }

        internal static string ATMOSPHERIC_ABBREV
        {
            get
            {
                return ResourceManager.GetString("ATMOSPHERIC_ABBREV", resourceCulture);
            }
        }

        internal static string CHANNEL_ERROR_DESCRIPTION_TIMEOVER
        {
            get
            {
                return ResourceManager.GetString("CHANNEL_ERROR_DESCRIPTION_TIMEOVER", resourceCulture);
            }
        }

        internal static string CHANNEL_ERROR_MESSAGE_MEASURE
        {
            get
            {
                return ResourceManager.GetString("CHANNEL_ERROR_MESSAGE_MEASURE", resourceCulture);
            }
        }

        internal static string CHANNEL_ERROR_MESSAGE_OPEN
        {
            get
            {
                return ResourceManager.GetString("CHANNEL_ERROR_MESSAGE_OPEN", resourceCulture);
            }
        }

        internal static string CHART_AXIS_ACCUMULATED
        {
            get
            {
                return ResourceManager.GetString("CHART_AXIS_ACCUMULATED", resourceCulture);
            }
        }

        internal static string CHART_AXIS_ELAPSEDTIME
        {
            get
            {
                return ResourceManager.GetString("CHART_AXIS_ELAPSEDTIME", resourceCulture);
            }
        }

        internal static string CHART_AXIS_INSTANTANEOUS
        {
            get
            {
                return ResourceManager.GetString("CHART_AXIS_INSTANTANEOUS", resourceCulture);
            }
        }

        internal static string CHART_AXIS_PRESSURE
        {
            get
            {
                return ResourceManager.GetString("CHART_AXIS_PRESSURE", resourceCulture);
            }
        }

        internal static string CHART_AXIS_TEMPERATURE
        {
            get
            {
                return ResourceManager.GetString("CHART_AXIS_TEMPERATURE", resourceCulture);
            }
        }

        internal static string CHART_TIME_UNIT_HR
        {
            get
            {
                return ResourceManager.GetString("CHART_TIME_UNIT_HR", resourceCulture);
            }
        }

        internal static string CHART_TIME_UNIT_MIN
        {
            get
            {
                return ResourceManager.GetString("CHART_TIME_UNIT_MIN", resourceCulture);
            }
        }

        internal static string CHART_TIME_UNIT_SEC
        {
            get
            {
                return ResourceManager.GetString("CHART_TIME_UNIT_SEC", resourceCulture);
            }
        }

        internal static string COMPANY
        {
            get
            {
                return ResourceManager.GetString("COMPANY", resourceCulture);
            }
        }

        internal static string COMPANY_ABBREV
        {
            get
            {
                return ResourceManager.GetString("COMPANY_ABBREV", resourceCulture);
            }
        }

        internal static string COMPORT_NONE
        {
            get
            {
                return ResourceManager.GetString("COMPORT_NONE", resourceCulture);
            }
        }

        internal static string CONFIG_ERROR_CAN_NOT_BE_USED
        {
            get
            {
                return ResourceManager.GetString("CONFIG_ERROR_CAN_NOT_BE_USED", resourceCulture);
            }
        }

        internal static string CONFIG_ERROR_DUPLICATE_KEY
        {
            get
            {
                return ResourceManager.GetString("CONFIG_ERROR_DUPLICATE_KEY", resourceCulture);
            }
        }

        internal static string CONFIG_ERROR_INVALID_CHAR
        {
            get
            {
                return ResourceManager.GetString("CONFIG_ERROR_INVALID_CHAR", resourceCulture);
            }
        }

        internal static string CONFIG_ERROR_NONEXISTENT_FOLDER
        {
            get
            {
                return ResourceManager.GetString("CONFIG_ERROR_NONEXISTENT_FOLDER", resourceCulture);
            }
        }

        internal static string CONFIG_ERROR_NONEXISTENT_PORT
        {
            get
            {
                return ResourceManager.GetString("CONFIG_ERROR_NONEXISTENT_PORT", resourceCulture);
            }
        }

        internal static string CONFIG_ERROR_NOT_EXIST
        {
            get
            {
                return ResourceManager.GetString("CONFIG_ERROR_NOT_EXIST", resourceCulture);
            }
        }

        internal static string CONFIG_MESSAGE_SELECT_FOLDER
        {
            get
            {
                return ResourceManager.GetString("CONFIG_MESSAGE_SELECT_FOLDER", resourceCulture);
            }
        }

        internal static string CONTAINS_FLOW
        {
            get
            {
                return ResourceManager.GetString("CONTAINS_FLOW", resourceCulture);
            }
        }

        internal static string CONTAINS_NONE
        {
            get
            {
                return ResourceManager.GetString("CONTAINS_NONE", resourceCulture);
            }
        }

        internal static string CONTAINS_PRESS
        {
            get
            {
                return ResourceManager.GetString("CONTAINS_PRESS", resourceCulture);
            }
        }

        internal static string CONTAINS_ROTATION
        {
            get
            {
                return ResourceManager.GetString("CONTAINS_ROTATION", resourceCulture);
            }
        }

        internal static string CONTAINS_TEMP
        {
            get
            {
                return ResourceManager.GetString("CONTAINS_TEMP", resourceCulture);
            }
        }

        internal static string CONVERT_ADC
        {
            get
            {
                return ResourceManager.GetString("CONVERT_ADC", resourceCulture);
            }
        }

        internal static string CONVERT_AMOUNT
        {
            get
            {
                return ResourceManager.GetString("CONVERT_AMOUNT", resourceCulture);
            }
        }

        internal static string CONVERT_DEVIATION
        {
            get
            {
                return ResourceManager.GetString("CONVERT_DEVIATION", resourceCulture);
            }
        }

        internal static string CONVERT_FLOW
        {
            get
            {
                return ResourceManager.GetString("CONVERT_FLOW", resourceCulture);
            }
        }

        internal static string CONVERT_INDEX
        {
            get
            {
                return ResourceManager.GetString("CONVERT_INDEX", resourceCulture);
            }
        }

        internal static string CONVERT_PRESSURE
        {
            get
            {
                return ResourceManager.GetString("CONVERT_PRESSURE", resourceCulture);
            }
        }

        internal static string CONVERT_TEMPERATURE
        {
            get
            {
                return ResourceManager.GetString("CONVERT_TEMPERATURE", resourceCulture);
            }
        }

        internal static string CORRECTION_FLOW_RATE
        {
            get
            {
                return ResourceManager.GetString("CORRECTION_FLOW_RATE", resourceCulture);
            }
        }

        internal static string DEVICE_ERROR_DESCRIPTION_ATMOSPHERIC
        {
            get
            {
                return ResourceManager.GetString("DEVICE_ERROR_DESCRIPTION_ATMOSPHERIC", resourceCulture);
            }
        }

        internal static string DEVICE_ERROR_DESCRIPTION_MEASUREMENT
        {
            get
            {
                return ResourceManager.GetString("DEVICE_ERROR_DESCRIPTION_MEASUREMENT", resourceCulture);
            }
        }

        internal static string DEVICE_ERROR_DESCRIPTION_RESET
        {
            get
            {
                return ResourceManager.GetString("DEVICE_ERROR_DESCRIPTION_RESET", resourceCulture);
            }
        }

        internal static string DEVICE_ERROR_DESCRIPTION_START
        {
            get
            {
                return ResourceManager.GetString("DEVICE_ERROR_DESCRIPTION_START", resourceCulture);
            }
        }

        internal static string DEVICE_ERROR_DESCRIPTION_STOP
        {
            get
            {
                return ResourceManager.GetString("DEVICE_ERROR_DESCRIPTION_STOP", resourceCulture);
            }
        }

        internal static string DEVICE_ERROR_DESCRIPTION_TIMEOVER
        {
            get
            {
                return ResourceManager.GetString("DEVICE_ERROR_DESCRIPTION_TIMEOVER", resourceCulture);
            }
        }

        internal static string DEVICE_ERROR_DESCRIPTION_UNIT
        {
            get
            {
                return ResourceManager.GetString("DEVICE_ERROR_DESCRIPTION_UNIT", resourceCulture);
            }
        }

        internal static string DEVICE_ERROR_MESSAGE_CLOSE
        {
            get
            {
                return ResourceManager.GetString("DEVICE_ERROR_MESSAGE_CLOSE", resourceCulture);
            }
        }

        internal static string DEVICE_ERROR_MESSAGE_DISPLAY
        {
            get
            {
                return ResourceManager.GetString("DEVICE_ERROR_MESSAGE_DISPLAY", resourceCulture);
            }
        }

        internal static string DEVICE_ERROR_MESSAGE_MEASURE
        {
            get
            {
                return ResourceManager.GetString("DEVICE_ERROR_MESSAGE_MEASURE", resourceCulture);
            }
        }

        internal static string DEVICE_ERROR_MESSAGE_OPEN
        {
            get
            {
                return ResourceManager.GetString("DEVICE_ERROR_MESSAGE_OPEN", resourceCulture);
            }
        }

        internal static string DEVICE_WARNING_MESSAGE_ABNORMAL_DATA
        {
            get
            {
                return ResourceManager.GetString("DEVICE_WARNING_MESSAGE_ABNORMAL_DATA", resourceCulture);
            }
        }

        internal static string EDITION_MULTI
        {
            get
            {
                return ResourceManager.GetString("EDITION_MULTI", resourceCulture);
            }
        }

        internal static string EDITION_SINGLE
        {
            get
            {
                return ResourceManager.GetString("EDITION_SINGLE", resourceCulture);
            }
        }

        internal static string EXCEL_ERROR_MESSAGE_CLOSE
        {
            get
            {
                return ResourceManager.GetString("EXCEL_ERROR_MESSAGE_CLOSE", resourceCulture);
            }
        }

        internal static string EXCEL_ERROR_MESSAGE_OPEN
        {
            get
            {
                return ResourceManager.GetString("EXCEL_ERROR_MESSAGE_OPEN", resourceCulture);
            }
        }

        internal static string EXCEL_ERROR_MESSAGE_WRITE
        {
            get
            {
                return ResourceManager.GetString("EXCEL_ERROR_MESSAGE_WRITE", resourceCulture);
            }
        }

        internal static string EXCEL_HEADER_ATMOSPHERIC
        {
            get
            {
                return ResourceManager.GetString("EXCEL_HEADER_ATMOSPHERIC", resourceCulture);
            }
        }

        internal static string EXCEL_HEADER_ELAPSED
        {
            get
            {
                return ResourceManager.GetString("EXCEL_HEADER_ELAPSED", resourceCulture);
            }
        }

        internal static string EXCEL_HEADER_MASS_INST
        {
            get
            {
                return ResourceManager.GetString("EXCEL_HEADER_MASS_INST", resourceCulture);
            }
        }

        internal static string EXCEL_HEADER_MASS_TOTAL
        {
            get
            {
                return ResourceManager.GetString("EXCEL_HEADER_MASS_TOTAL", resourceCulture);
            }
        }

        internal static string EXCEL_HEADER_MEASURE_INST
        {
            get
            {
                return ResourceManager.GetString("EXCEL_HEADER_MEASURE_INST", resourceCulture);
            }
        }

        internal static string EXCEL_HEADER_MEASURE_TOTAL
        {
            get
            {
                return ResourceManager.GetString("EXCEL_HEADER_MEASURE_TOTAL", resourceCulture);
            }
        }

        internal static string EXCEL_HEADER_NO
        {
            get
            {
                return ResourceManager.GetString("EXCEL_HEADER_NO", resourceCulture);
            }
        }

        internal static string EXCEL_HEADER_PRESSURE
        {
            get
            {
                return ResourceManager.GetString("EXCEL_HEADER_PRESSURE", resourceCulture);
            }
        }

        internal static string EXCEL_HEADER_SENSOR_AUX
        {
            get
            {
                return ResourceManager.GetString("EXCEL_HEADER_SENSOR_AUX", resourceCulture);
            }
        }

        internal static string EXCEL_HEADER_SENSOR_TEMP1
        {
            get
            {
                return ResourceManager.GetString("EXCEL_HEADER_SENSOR_TEMP1", resourceCulture);
            }
        }

        internal static string EXCEL_HEADER_SENSOR_TEMP2
        {
            get
            {
                return ResourceManager.GetString("EXCEL_HEADER_SENSOR_TEMP2", resourceCulture);
            }
        }

        internal static string EXCEL_HEADER_TEMPERATURE
        {
            get
            {
                return ResourceManager.GetString("EXCEL_HEADER_TEMPERATURE", resourceCulture);
            }
        }

        internal static string EXCEL_HEADER_TIME
        {
            get
            {
                return ResourceManager.GetString("EXCEL_HEADER_TIME", resourceCulture);
            }
        }

        internal static string EXCEL_HEADER_VOLUME_INST
        {
            get
            {
                return ResourceManager.GetString("EXCEL_HEADER_VOLUME_INST", resourceCulture);
            }
        }

        internal static string EXCEL_HEADER_VOLUME_TOTAL
        {
            get
            {
                return ResourceManager.GetString("EXCEL_HEADER_VOLUME_TOTAL", resourceCulture);
            }
        }

        internal static string EXCEL_INFO_ATMOSPHERIC
        {
            get
            {
                return ResourceManager.GetString("EXCEL_INFO_ATMOSPHERIC", resourceCulture);
            }
        }

        internal static string EXCEL_INFO_END_TIME
        {
            get
            {
                return ResourceManager.GetString("EXCEL_INFO_END_TIME", resourceCulture);
            }
        }

        internal static string EXCEL_INFO_PRESSURE
        {
            get
            {
                return ResourceManager.GetString("EXCEL_INFO_PRESSURE", resourceCulture);
            }
        }

        internal static string EXCEL_INFO_START_TIME
        {
            get
            {
                return ResourceManager.GetString("EXCEL_INFO_START_TIME", resourceCulture);
            }
        }

        internal static string EXCEL_INFO_STD_PRESS
        {
            get
            {
                return ResourceManager.GetString("EXCEL_INFO_STD_PRESS", resourceCulture);
            }
        }

        internal static string EXCEL_INFO_STD_TEMP
        {
            get
            {
                return ResourceManager.GetString("EXCEL_INFO_STD_TEMP", resourceCulture);
            }
        }

        internal static string EXCEL_INFO_TEMPERATURE
        {
            get
            {
                return ResourceManager.GetString("EXCEL_INFO_TEMPERATURE", resourceCulture);
            }
        }

        internal static string EXCEL_PROJECT_TITLE
        {
            get
            {
                return ResourceManager.GetString("EXCEL_PROJECT_TITLE", resourceCulture);
            }
        }

        internal static string HELP_FILE
        {
            get
            {
                return ResourceManager.GetString("HELP_FILE", resourceCulture);
            }
        }

        internal static string MASS_FLOW_RATE
        {
            get
            {
                return ResourceManager.GetString("MASS_FLOW_RATE", resourceCulture);
            }
        }

        internal static string MESSAGE_REGISTER_DEVICE
        {
            get
            {
                return ResourceManager.GetString("MESSAGE_REGISTER_DEVICE", resourceCulture);
            }
        }

        internal static string MODEL_NONE
        {
            get
            {
                return ResourceManager.GetString("MODEL_NONE", resourceCulture);
            }
        }

        internal static string MONITOR_ERROR_MESSAGE_ABORT
        {
            get
            {
                return ResourceManager.GetString("MONITOR_ERROR_MESSAGE_ABORT", resourceCulture);
            }
        }

        internal static string MONITOR_ERROR_MESSAGE_EXCEPTION
        {
            get
            {
                return ResourceManager.GetString("MONITOR_ERROR_MESSAGE_EXCEPTION", resourceCulture);
            }
        }

        internal static string MONITOR_ERROR_MESSAGE_OPEN
        {
            get
            {
                return ResourceManager.GetString("MONITOR_ERROR_MESSAGE_OPEN", resourceCulture);
            }
        }

        internal static string MONITOR_ERROR_MESSAGE_OPEN_TIMEOUT
        {
            get
            {
                return ResourceManager.GetString("MONITOR_ERROR_MESSAGE_OPEN_TIMEOUT", resourceCulture);
            }
        }

        internal static string NOT_APPLICABLE
        {
            get
            {
                return ResourceManager.GetString("NOT_APPLICABLE", resourceCulture);
            }
        }

        internal static string NUMBER_OF_RECORDS
        {
            get
            {
                return ResourceManager.GetString("NUMBER_OF_RECORDS", resourceCulture);
            }
        }

        internal static string OUTPUT_METHOD
        {
            get
            {
                return ResourceManager.GetString("OUTPUT_METHOD", resourceCulture);
            }
        }

        internal static string OUTPUT_METHOD_CSV
        {
            get
            {
                return ResourceManager.GetString("OUTPUT_METHOD_CSV", resourceCulture);
            }
        }

        internal static string OUTPUT_METHOD_EXCEL
        {
            get
            {
                return ResourceManager.GetString("OUTPUT_METHOD_EXCEL", resourceCulture);
            }
        }

        internal static string OUTPUT_METHOD_NONE
        {
            get
            {
                return ResourceManager.GetString("OUTPUT_METHOD_NONE", resourceCulture);
            }
        }

        internal static string PRESSURE_ABBREV
        {
            get
            {
                return ResourceManager.GetString("PRESSURE_ABBREV", resourceCulture);
            }
        }

        internal static string PRODUCT_ABBREV
        {
            get
            {
                return ResourceManager.GetString("PRODUCT_ABBREV", resourceCulture);
            }
        }

        internal static string PRODUCT_CODE
        {
            get
            {
                return ResourceManager.GetString("PRODUCT_CODE", resourceCulture);
            }
        }

        internal static string PRODUCT_NAME
        {
            get
            {
                return ResourceManager.GetString("PRODUCT_NAME", resourceCulture);
            }
        }

        internal static string RECORD_CYCLE_10MIN
        {
            get
            {
                return ResourceManager.GetString("RECORD_CYCLE_10MIN", resourceCulture);
            }
        }

        internal static string RECORD_CYCLE_1MIN
        {
            get
            {
                return ResourceManager.GetString("RECORD_CYCLE_1MIN", resourceCulture);
            }
        }

        internal static string RECORD_CYCLE_1SEC
        {
            get
            {
                return ResourceManager.GetString("RECORD_CYCLE_1SEC", resourceCulture);
            }
        }

        internal static string RECORD_CYCLE_2MIN
        {
            get
            {
                return ResourceManager.GetString("RECORD_CYCLE_2MIN", resourceCulture);
            }
        }

        internal static string RECORD_CYCLE_2SEC
        {
            get
            {
                return ResourceManager.GetString("RECORD_CYCLE_2SEC", resourceCulture);
            }
        }

        internal static string RECORD_CYCLE_30SEC
        {
            get
            {
                return ResourceManager.GetString("RECORD_CYCLE_30SEC", resourceCulture);
            }
        }

        internal static string RECORD_CYCLE_6SEC
        {
            get
            {
                return ResourceManager.GetString("RECORD_CYCLE_6SEC", resourceCulture);
            }
        }

        internal static string RECORD_CYCLE_NONE
        {
            get
            {
                return ResourceManager.GetString("RECORD_CYCLE_NONE", resourceCulture);
            }
        }

        internal static string STORE_ERROR_MESSAGE_ABORT
        {
            get
            {
                return ResourceManager.GetString("STORE_ERROR_MESSAGE_ABORT", resourceCulture);
            }
        }

        internal static string STORE_ERROR_MESSAGE_EXCEPTION
        {
            get
            {
                return ResourceManager.GetString("STORE_ERROR_MESSAGE_EXCEPTION", resourceCulture);
            }
        }

        internal static string STORE_ERROR_MESSAGE_OPEN
        {
            get
            {
                return ResourceManager.GetString("STORE_ERROR_MESSAGE_OPEN", resourceCulture);
            }
        }

        internal static string TEMPERATURE_ABBREV
        {
            get
            {
                return ResourceManager.GetString("TEMPERATURE_ABBREV", resourceCulture);
            }
        }

        internal static string TEXT_ERROR_MESSAGE_WRITE
        {
            get
            {
                return ResourceManager.GetString("TEXT_ERROR_MESSAGE_WRITE", resourceCulture);
            }
        }

        internal static string TIME_RANGE_10MIN
        {
            get
            {
                return ResourceManager.GetString("TIME_RANGE_10MIN", resourceCulture);
            }
        }

        internal static string TIME_RANGE_12HR
        {
            get
            {
                return ResourceManager.GetString("TIME_RANGE_12HR", resourceCulture);
            }
        }

        internal static string TIME_RANGE_1HR
        {
            get
            {
                return ResourceManager.GetString("TIME_RANGE_1HR", resourceCulture);
            }
        }

        internal static string TIME_RANGE_1MIN
        {
            get
            {
                return ResourceManager.GetString("TIME_RANGE_1MIN", resourceCulture);
            }
        }

        internal static string TIME_RANGE_20MIN
        {
            get
            {
                return ResourceManager.GetString("TIME_RANGE_20MIN", resourceCulture);
            }
        }

        internal static string TIME_RANGE_24HR
        {
            get
            {
                return ResourceManager.GetString("TIME_RANGE_24HR", resourceCulture);
            }
        }

        internal static string TIME_RANGE_2HR
        {
            get
            {
                return ResourceManager.GetString("TIME_RANGE_2HR", resourceCulture);
            }
        }

        internal static string TIME_RANGE_2MIN
        {
            get
            {
                return ResourceManager.GetString("TIME_RANGE_2MIN", resourceCulture);
            }
        }

        internal static string VOLUMETRIC_FLOW_RATE
        {
            get
            {
                return ResourceManager.GetString("VOLUMETRIC_FLOW_RATE", resourceCulture);
            }
        }
    }
}
