using System;
using System.Configuration;

namespace ixtalio
{
    public class StringUtil
    {
        /// <summary>
        /// 로컬라이제이션 리소스 문자열 반환, 문자열 포맷을 유지
        /// char형 파라미터도 유효, 문자열 포맷이 아닌 경우 그대로 반환.
        /// </summary>
        /// <param name="p_strLocaleVariableName">로컬라이제이션 변수이름</param>
        /// <param name="p_arrParams">String.Format parameter</param>
        /// <returns>변환된 문자열</returns>
        public static string GetAppConfigString(string p_strLocaleVariableName, params object[] p_arrParams)
        {
            // The key is looked up in the app settings; a missing key gives null.
            string strResult = System.Configuration.ConfigurationManager.AppSettings[p_strLocaleVariableName];

            // Missing or empty settings return an empty string, not null, and are not formatted.
            if (string.IsNullOrEmpty(strResult))
                return "";

            // Braces in the setting are format placeholders; more placeholders than arguments
            // throw FormatException.
            return String.Format(strResult, p_arrParams);
        }

        // 문자열로부터 해당 Enum Value 를 반환한다.
        public static object GetEnumValueFromString(string p_strTypeEnumName, string p_strValueName)
        {
            // The name is resolved only inside the ixtalio namespace of this assembly.
            Type ty = Type.GetType("ixtalio." + p_strTypeEnumName);

            return Enum.Parse(ty, p_strValueName);
        }

        // enum 의 string 값을 반환한다.
        public static string GetEnumStringFromValue(Enum p_enumValue)
        {
            return p_enumValue.ToString();
        }
    }
}
