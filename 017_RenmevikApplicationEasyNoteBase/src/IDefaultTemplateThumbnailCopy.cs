/*
 * Lists the default model templates and declares copying a template's thumbnail into a directory.
 */
namespace Renmevik.Application.EasyNote.Base
{
  public enum ModelTemplates
  {
    None = -1,
    PerformanceAnalysis,
    Duel,
    Team,
    /// <summary>
    /// The aliases reuse the values, so InterviewMRMS is 0, ClinicalInterview is 1 and
    /// HealthCoaching is 2.
    /// </summary>
    InterviewMRMS = PerformanceAnalysis,
    ClinicalInterview = Duel,
    HealthCoaching = Team
  }

  //===============================================================================================================

  public interface IDefaultTemplateThumbnailCopy
  {
    string CopyThumbnail(ModelTemplates modelTemplate, string destDirectory);
  }
}
