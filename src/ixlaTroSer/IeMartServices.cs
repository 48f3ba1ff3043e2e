using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using DraleLio.DAO;

namespace DraleLio.ixlaTroSer
{
    [ServiceContract]
    public interface IeMartServices
    {
        [OperationContract, WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json,
    RequestFormat = WebMessageFormat.Json,
    BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        List<SAN_PHAM> LaySanPhamTheoLoai(string ID);

        [OperationContract, WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json,
    RequestFormat = WebMessageFormat.Json,
    BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        SAN_PHAM LaySanPhamTheoID(string ID);

        [OperationContract, WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json,
    RequestFormat = WebMessageFormat.Json,
    BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        List<LOAI_SAN_PHAM> LayMenuLoaiSanPham();

        [OperationContract, WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json,
    RequestFormat = WebMessageFormat.Json,
    BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        List<BAI_VIET> LayDanhSachBaiViet();

        [OperationContract, WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json,
    RequestFormat = WebMessageFormat.Json,
    BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        string SoSaoTheoIDSP(string ID);

        [OperationContract, WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json,
    RequestFormat = WebMessageFormat.Json,
    BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        List<HOA_DON> LayDanhSachDonHangTheoKhachHang(string ID);

        [OperationContract, WebInvoke( Method = "POST", ResponseFormat = WebMessageFormat.Json,
    RequestFormat = WebMessageFormat.Json, 
    BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        List<CHI_TIET_HD> LayChiTietHDTheoMaHD(string ID);
    }
}
