/*
 * Copies the uid, group and name of a Registrator.RgPassport and records whether the template is
 * the default.
 */
namespace brilavio
{
    public class RgTemplate
    {
        public string uid;
        public string group;
        public string name;
        public bool TemplateDefault;

        public RgTemplate(Registrator.RgPassport rgPas, bool templateDefault)
        {
            uid = rgPas.uid;
            group = rgPas.group;
            name = rgPas.name;
            TemplateDefault = templateDefault;
        }
    }
}
