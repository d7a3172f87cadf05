namespace WebAPI.Tables
{
    using System;

    /// <summary>
    /// 权限菜单表API
    /// </summary>
    public class Authority
    {
        /// <summary>
        /// 自增唯一标识
        /// </summary>
        public string uid { get; set; }
        /// <summary>
        /// 权限菜单名称
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// 权限菜单路由
        /// </summary>
        public string authority { get; set; }
        /// <summary>
        /// 权限父ID
        /// </summary>
        public string parent_uid { get; set; }
        /// <summary>
        /// 权限备注
        /// </summary>
        public string remark { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime create_at { get; set; }
        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime change_at { get; set; }
        /// <summary>
        /// 删除时间
        /// </summary>
        public string deleted_at { get; set; }
    }
}
