// 页面引用了这些命名空间，其中尚无类型
namespace AlriLin.BLL { }
namespace AlriLin.DAL.property { }
namespace AlriLin.CommPublic { }
