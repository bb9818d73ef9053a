/*
 * Pairs a decimal gender code with a text. It has no defaults or attributes, so diengiai starts
 * null.
 */
using System;

namespace PELBETOR.Entity.rr_sale.danhmuc
{
  public class EChonGioitinh
  {
    public decimal gioitinh { get; set; }
    public String diengiai { get; set; }
  }
}
