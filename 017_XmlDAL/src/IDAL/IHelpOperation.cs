using System.Collections.Generic;
using MODEL;

namespace IDAL
{
    /// <summary>
    /// Help entries' store, as XmlDAL.HelpOperation keeps it.
    /// </summary>
    public interface IHelpOperation
    {
        bool Exists(string id);
        object Find(string id);
        int Add(HelpEntity model);
        bool Update(HelpEntity model);
        void Delete(string id);
        HelpEntity GetModel(string id);
        List<HelpEntity> GetModelList();
    }
}
