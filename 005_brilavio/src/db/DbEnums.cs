/*
 * Numbers database codes for measured quantities, pin counter kinds, pin value types and discrete
 * pin kinds, each from zero.
 */
namespace db
{
    /// <summary>
    /// Ten values, from Q = 0 to logical_state = 9.
    /// </summary>
    enum device_id
    {
        Q = 0,
        I,
        V,
        P,
        T,
        Charge,
        H,
        F,
        m,
        logical_state,
    }

    enum pin_cnt_type
    {
        analog = 0,
        counter,
        temp,
        charge,
        modbus,
    }

    enum pin_desc_an
    {
        cur = 0,
        sym_day,
        sum_night,
    }

    enum pin_desc_an_c
    {
        active = 0,
        sleep,
    }

    enum pin_desc_an_t
    {
        day_min = 0,
        day_max,
    }

    enum pin_desc_ct
    {
        cur = 0,
        day_avg,
        day_min,
        day_max,
    }

    enum pin_dsc_desc
    {
        cur = 0,
        change,
    }

    enum pin_dsc_type
    {
        /// <summary>
        /// The trailing underscores are needed because in and out are C# keywords.
        /// </summary>
        in_ = 0,
        out_,
    }
}
