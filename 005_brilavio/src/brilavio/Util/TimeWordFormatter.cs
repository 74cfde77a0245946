using System;

namespace brilavio.Util
{
    /// <summary>
    /// Пользовательский форматтер <see cref="TimeSpan"/>, позволяющий отображать 
    /// часы, минуту и секунды с русскими падежными окончаниями.
    /// </summary>
    /// <example>
    /// До: "1 Hours, 26 Minutes, 5 Seconds".
    /// После: "1 час, 26 минут, 5 секунд".
    /// </example>
    internal class TimeWordFormatter : IFormatProvider, ICustomFormatter
    {
        private static readonly string[] hours = { "час", "часа", "часов" };
        private static readonly string[] minutes = { "минута", "минуты", "минут" };
        private static readonly string[] seconds = { "секунда", "секунды", "секунд" };
        
        public object GetFormat(Type formatType)
        {
            // Returning this makes string.Format send every placeholder through Format.
            return formatType == typeof(ICustomFormatter) ? this : null;
        }

        /// <summary>
        /// Форматирует значение <see cref="TimeSpan"/>.
        /// </summary>
        /// <param name="format">Формат, в список доступных форматов, входит
        /// один уникальный формат - <c>W</c> - устанавливающий для вывода 
        /// часов, минут и секунд использовать русскоязычные падежные окончания.</param>
        /// <param name="arg">Аргументы, передаваемые пользователем.</param>
        /// <param name="formatProvider">Поставщик форматаю</param>
        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            if (arg != null && arg is TimeSpan && format == "W")
            {
                var time = (TimeSpan)arg;
                string _hour = GetCase(time.Hours, hours);
                string _min = GetCase(time.Minutes, minutes);
                string _sec = GetCase(time.Seconds, seconds);
                // Only the Hours part is printed, so days are dropped: 1 day 2 hours gives "2
                // часа".
                return string.Format("{0:%h} {1} {0:%m} {2} {0:%s} {3}", 
                    time, _hour, _min, _sec);
            }

            return string.Format("{0:" + format + "}", arg);
        }

        private static string GetCase(int value, string[] options)
        {
            // Make it absolute.
            value = Math.Abs(value) % 100;
            // After keeping the last two digits, 11–14 use the third form: 111 → 11 → "часов".
            if (value > 10 && value < 15) return options[2];
            value %= 10;
            if (value == 1) return options[0];
            // Last digit 1 gives the first form, 2–4 the second, anything else the third: 21
            // минута, 23 минуты, 25 минут.
            if (value > 1 && value < 5) return options[1];

            return options[2];
        }
    }
}
