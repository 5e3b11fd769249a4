namespace Hydrocom6.Report
  {
  /// <summary>
  /// Page margins of a report in page units (millimetres). The report dialog sets them from
  /// centimetres or inches, so they can have fractions.
  /// </summary>
  class HTMargins
    {
    private float left;
    private float right;
    private float top;
    private float bottom;

    internal HTMargins(int left, int right, int top, int bottom)
      {
      this.left = left;
      this.right = right;
      this.top = top;
      this.bottom = bottom;
      }

    public float Left
      {
      get
        {
        return left;
        }
      set
        {
        left = value;
        }
      }

    public float Right
      {
      get
        {
        return right;
        }
      set
        {
        right = value;
        }
      }

    public float Top
      {
      get
        {
        return top;
        }
      set
        {
        top = value;
        }
      }

    public float Bottom
      {
      get
        {
        return bottom;
        }
      set
        {
        bottom = value;
        }
      }
    }
  }
