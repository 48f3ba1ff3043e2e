/*
 * WCF REST contract in which every operation answers GET with a bare JSON response at its
 * UriTemplate path. Path segments such as {ID} arrive as strings for the implementation to parse.
 * It covers products by category or ID, the category menu, the post list, a product's rating
 * markup, a customer's orders and an order's lines.
 */
using DraleLio.DAO;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace DraleLio.ixlaTroSer
{
    [ServiceContract]
    public interface IeMartServices
    {
        /// <summary>
        /// For example, GET on the path LaySanPhamTheoLoai/6 binds "6" to ID.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json,
              ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare,
              UriTemplate = "LaySanPhamTheoLoai/{ID}")]
        List<SAN_PHAM> LaySanPhamTheoLoai(string ID);

        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json,
              ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare,
              UriTemplate = "LaySanPhamTheoID/{ID}")]
        SAN_PHAM LaySanPhamTheoID(string ID);


        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json,
              ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare,
              UriTemplate = "LayMenuLoaiSanPham")]
        List<LOAI_SAN_PHAM> LayMenuLoaiSanPham();

        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json,
              ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare,
              UriTemplate = "LayDanhSachBaiViet")]
        List<BAI_VIET> LayDanhSachBaiViet();

        /// <summary>
        /// The result is one string, sent as a JSON string value.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json,
              ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare,
              UriTemplate = "SoSaoTheoIDSP/{ID}")]
        string SoSaoTheoIDSP(string ID);

        /// <summary>
        /// Here {ID} is a customer ID, which ChoPhepXem compares with the session customer before
        /// the service runs.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json,
              ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare,
              UriTemplate = "LayDanhSachDonHangTheoKhachHang/{ID}")]
        List<HOA_DON> LayDanhSachDonHangTheoKhachHang(string ID);

        /// <summary>
        /// Here {ID} is an order number, and access is checked against that order's customer.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json,
              ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare,
              UriTemplate = "LayChiTietHDTheoMaHD/{ID}")]
        List<CHI_TIET_HD> LayChiTietHDTheoMaHD(string ID);
    }

}
